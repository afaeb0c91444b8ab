/*
 * Lets a subclass be disposed exactly once and then tells subscribers about it. Dispose runs
 * Dispose2(true), which flips an interlocked flag so only the first call goes on: it suppresses
 * finalization, runs the subclass's DisposeManaged, raises the Disposed event with this object as
 * sender, and then drops every handler. Public subscriptions pass through Disposed, which ignores
 * them once the object is disposed, into a private event. That event's add and remove use
 * compare-exchange loops, so concurrent subscribers do not overwrite each other.
 */
namespace alleBex
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Threading;

    internal abstract class DisposableBase : IDisposable
    {
        private CastTargetTypeC disposedHandler;
        private int disposeState;

        private event CastTargetTypeC DisposedCore
        {
            add
            {
                // Lock-free update: build the combined list from a snapshot and publish it only if
                // the field still holds that snapshot; otherwise retry with the value another
                // thread just wrote.
                CastTargetTypeC b = this.disposedHandler;
                while (true)
                {
                    CastTargetTypeC source = b;
                    CastTargetTypeC destination = (CastTargetTypeC) Delegate.Combine(source, value);
                    b = Interlocked.CompareExchange<CastTargetTypeC>(ref this.disposedHandler, destination, source);
                    if (ReferenceEquals(b, source))
                    {
                        return;
                    }
                }
            }
            remove
            {
                CastTargetTypeC b = this.disposedHandler;
                while (true)
                {
                    CastTargetTypeC source = b;
                    CastTargetTypeC destination = (CastTargetTypeC) Delegate.Remove(source, value);
                    b = Interlocked.CompareExchange<CastTargetTypeC>(ref this.disposedHandler, destination, source);
                    if (ReferenceEquals(b, source))
                    {
                        return;
                    }
                }
            }
        }

        protected abstract void DisposeManaged(bool disposing);

        protected DisposableBase()
        {
        }

        protected void ThrowIfDisposed()
        {
            if (this.IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().FullName);
            }
        }

        public void Dispose()
        {
            this.Dispose2(true);
        }

        protected virtual void Dispose2(bool disposing)
        {
            // Moves the state from 0 to 1 atomically, so concurrent or repeated Dispose calls run
            // the body once.
            if (Interlocked.CompareExchange(ref this.disposeState, 1, 0) == 0)
            {
                GC.SuppressFinalize(this);
                this.DisposeManaged(disposing);
                // A local copy is invoked so the handler list cannot change between the null check
                // and the call.
                CastTargetTypeC handler = this.disposedHandler;
                if (handler != null)
                {
                    handler(this);
                }
                // Releases the subscribers' references after they have been notified once.
                this.disposedHandler = null;
            }
        }

        public event CastTargetTypeC Disposed
        {
            add
            {
                // After disposal, adding a handler does nothing and the handler is never called.
                if (!this.IsDisposed)
                {
                    this.DisposedCore += value;
                }
            }
            remove
            {
                if (!this.IsDisposed)
                {
                    this.DisposedCore -= value;
                }
            }
        }

        public bool IsDisposed
        {
            get
            {
                // The state only ever changes from 0 to 1, in Dispose2.
                return (this.disposeState == 1);
            }
        }
    }

    /// <summary>
    /// Handles the Disposed event; the sender is the disposed object.
    /// </summary>
    internal delegate void CastTargetTypeC(object sender);
}
