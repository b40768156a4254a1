using Android.Runtime;
using Java.Interop;

namespace Com.Constraint {

	// The Java interface com/constraint/SSConstant: it only holds the key-name constants of SSConstant.
	[Register ("com/constraint/SSConstant", "", "Com.Constraint.ISSConstantInvoker")]
	public interface ISSConstant : IJavaObject, IJavaPeerable {
	}
}
