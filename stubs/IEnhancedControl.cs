// Stands in for the Basic4ppc runtime (Dbasic.EnhancedControls): what the compiled program asks of a control by its name.
namespace Dbasic.EnhancedControls
{
	public interface IEnhancedControl
	{
		string propName { get; }//the name as built: "_b7".
		void AddRunTimeEvent(string eventName, string subName);
	}
}
