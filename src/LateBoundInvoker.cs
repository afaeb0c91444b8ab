#nullable enable

namespace alleBex;

/// <summary>
/// Holds a target and forwarder so the call can be made later through ZigzagRoute.
/// </summary>
internal class LateBoundInvoker
{
	private readonly object? target;

	private readonly ArgumentForwarder<object?, object> forwarder;

	public LateBoundInvoker(object? target, ArgumentForwarder<object?, object> forwarder)
	{
		this.target = target;
		this.forwarder = forwarder;
	}

	/// <summary>
	/// Arguments pass through unchanged; target may be null.
	/// </summary>
	public object Invoke(params object[] args)
	{
		return ZigzagRoute.Invoke(forwarder, target, args);
	}
}

/// <summary>
/// Makes the late-bound call on the target with the arguments.
/// </summary>
internal delegate TResult ArgumentForwarder<in TTarget, out TResult>(TTarget target, object[] args);
