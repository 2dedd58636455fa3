// A stand-in for Rhino.Mocks written for this project's tests.
using System;

namespace Rhino.Mocks
{
    /// <summary>Options for the call most recently recorded on any mock.</summary>
    public interface IMethodOptions<T>
    {
        /// <summary>In replay, the call returns <paramref name="value"/>.</summary>
        IMethodOptions<T> Return(T value);
        /// <summary>In replay, the call throws <paramref name="exception"/>.</summary>
        IMethodOptions<T> Throw(Exception exception);
        /// <summary>In replay, the call runs <paramref name="action"/> with its arguments and returns what it returns.</summary>
        IMethodOptions<T> Do(Delegate action);
    }

    public static class Expect
    {
        /// <summary>Use as <c>Expect.Call(mock.Method(args)).Return(value)</c>: the argument only serves to make the call.</summary>
        public static IMethodOptions<T> Call<T>(T ignored)
        {
            return new MethodOptions<T>(Expectation.RequireLast());
        }
    }

    public static class LastCall
    {
        /// <summary>The last recorded call, when replayed, invokes <paramref name="action"/> with its arguments.</summary>
        public static IMethodOptions<object> Do(Delegate action)
        {
            return new MethodOptions<object>(Expectation.RequireLast()).Do(action);
        }
    }

    internal sealed class MethodOptions<T> : IMethodOptions<T>
    {
        private readonly Expectation _expectation;

        internal MethodOptions(Expectation expectation) { _expectation = expectation; }

        public IMethodOptions<T> Return(T value)
        {
            _expectation.ReturnValue = value;
            return this;
        }

        public IMethodOptions<T> Throw(Exception exception)
        {
            _expectation.Exception = exception ?? throw new ArgumentNullException(nameof(exception));
            return this;
        }

        public IMethodOptions<T> Do(Delegate action)
        {
            _expectation.Action = action ?? throw new ArgumentNullException(nameof(action));
            return this;
        }
    }
}
