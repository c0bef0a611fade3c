// Stands in for the Basic4ppc runtime (Dbasic.EnhancedControls): a control that can be disabled.
namespace Dbasic.EnhancedControls
{
	public interface IEnabled
	{
		bool Enabled { get; }
	}
}
