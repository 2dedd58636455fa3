// A stand-in for Rhino.Mocks written for this project's tests.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Text;
using Castle.DynamicProxy;

namespace Rhino.Mocks
{
    /// <summary>
    /// Creates strict mocks. In record mode every intercepted call on a mock becomes an expectation;
    /// after ReplayAll each expectation is consumed once, in any order, and any other call throws.
    /// </summary>
    public class MockRepository
    {
        private static readonly ProxyGenerator Generator = new ProxyGenerator();
        private static readonly ProxyGenerationOptions Options = new ProxyGenerationOptions(new MockHook());

        private readonly List<Expectation> _expectations = new List<Expectation>();
        private bool _replaying;

        internal bool Replaying => _replaying;

        public T CreateMock<T>()
        {
            return (T)CreateMock(typeof(T));
        }

        public object CreateMock(Type type)
        {
            if (type == null) throw new ArgumentNullException(nameof(type));
            var interceptor = new MockInterceptor(this, type);
            object mock = type.IsInterface
                ? Generator.CreateInterfaceProxyWithoutTarget(type, Type.EmptyTypes, Options, interceptor)
                : Generator.CreateClassProxy(type, Options, interceptor);
            interceptor.Constructed = true; // calls made by the constructor proceeded unrecorded
            return mock;
        }

        public void ReplayAll()
        {
            // ReplayAll only switches the mode here. Real Rhino.Mocks throws
            // InvalidOperationException when a recorded call to a method with a return value was
            // given no Return, Throw or Do. This stub accepts such a call, and when it is replayed
            // the call yields the return type's default value.
            _replaying = true;
        }

        public void BackToRecordAll()
        {
            _expectations.Clear();
            _replaying = false;
        }

        public void VerifyAll()
        {
            var missing = _expectations.Where(e => !e.Consumed).ToList();
            if (missing.Count == 0) return;
            var message = new StringBuilder("Expected calls that were not made:");
            foreach (var e in missing) message.Append(Environment.NewLine).Append("  ").Append(Describe(e.Mock, e.Method, e.Args));
            throw new ExpectationViolationException(message.ToString());
        }

        internal object Handle(IInvocation invocation)
        {
            MethodInfo method = invocation.GetConcreteMethod();
            object[] args = invocation.Arguments;
            if (!_replaying)
            {
                var recorded = new Expectation(this, invocation.Proxy, method, (object[])args.Clone());
                _expectations.Add(recorded);
                Expectation.Last = recorded;
                return DefaultOf(method.ReturnType);
            }

            Expectation match = _expectations.FirstOrDefault(e => !e.Consumed
                && ReferenceEquals(e.Mock, invocation.Proxy) && e.Method.Equals(method) && ArgsMatch(e.Args, args));
            if (match == null)
                throw new ExpectationViolationException("Unexpected call: " + Describe(invocation.Proxy, method, args));
            match.Consumed = true;

            if (match.Exception != null) throw match.Exception;
            object result = match.ReturnValue;
            if (match.Action != null)
            {
                try { result = match.Action.DynamicInvoke(args); }
                catch (TargetInvocationException ex) when (ex.InnerException != null)
                {
                    ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                }
            }
            return result ?? DefaultOf(method.ReturnType);
        }

        internal static object DefaultOf(Type type)
        {
            return type.IsValueType && type != typeof(void) ? Activator.CreateInstance(type) : null;
        }

        /// <summary>object.Equals, except two non-string collections match element by element.</summary>
        internal static bool ArgMatches(object expected, object actual)
        {
            if (expected == null || actual == null) return expected == null && actual == null;
            if (expected is ICollection expectedItems && actual is ICollection actualItems && !(expected is string) && !(actual is string))
            {
                if (expectedItems.Count != actualItems.Count) return false;
                IEnumerator expectedEnumerator = expectedItems.GetEnumerator(), actualEnumerator = actualItems.GetEnumerator();
                while (expectedEnumerator.MoveNext() && actualEnumerator.MoveNext())
                    if (!ArgMatches(expectedEnumerator.Current, actualEnumerator.Current)) return false;
                return true;
            }
            return expected.Equals(actual);
        }

        private static bool ArgsMatch(object[] expected, object[] actual)
        {
            if (expected.Length != actual.Length) return false;
            for (int i = 0; i < expected.Length; i++)
                if (!ArgMatches(expected[i], actual[i])) return false;
            return true;
        }

        private static string Describe(object mock, MethodInfo method, object[] args)
        {
            return method.DeclaringType.Name + "." + method.Name + "(" + string.Join(", ", args.Select(Format)) + ")"
                + " on " + Format(mock);
        }

        private static string Format(object value)
        {
            if (value == null) return "null";
            if (value is string s) return "\"" + s + "\"";
            if (value is IProxyTargetAccessor) return "mock #" + RuntimeHelpers.GetHashCode(value) + " of " + MockInterceptor.MockedTypeOf(value).Name;
            if (value is ICollection c) return value.GetType().Name + "[" + string.Join(", ", c.Cast<object>().Select(Format)) + "]";
            try { return value.ToString(); } catch (Exception) { return value.GetType().Name; }
        }
    }

    internal sealed class Expectation
    {
        [ThreadStatic] private static Expectation _last;

        internal Expectation(MockRepository repository, object mock, MethodInfo method, object[] args)
        {
            Repository = repository; Mock = mock; Method = method; Args = args;
        }

        internal static Expectation Last { set { _last = value; } }

        internal MockRepository Repository { get; }
        internal object Mock { get; }
        internal MethodInfo Method { get; }
        internal object[] Args { get; }
        internal object ReturnValue { get; set; }
        internal Exception Exception { get; set; }
        internal Delegate Action { get; set; }
        internal bool Consumed { get; set; }

        internal static Expectation RequireLast()
        {
            if (_last == null || _last.Repository.Replaying)
                throw new InvalidOperationException("No call on a mock in record mode to set options for.");
            return _last;
        }
    }

    internal sealed class MockInterceptor : IInterceptor
    {
        private readonly MockRepository _repository;
        private readonly Type _mockedType;

        internal MockInterceptor(MockRepository repository, Type mockedType)
        {
            _repository = repository; _mockedType = mockedType;
        }

        internal bool Constructed { get; set; }

        internal static Type MockedTypeOf(object proxy)
        {
            var interceptor = ((IProxyTargetAccessor)proxy).GetInterceptors().OfType<MockInterceptor>().FirstOrDefault();
            return interceptor != null ? interceptor._mockedType : proxy.GetType();
        }

        public void Intercept(IInvocation invocation)
        {
            MethodInfo method = invocation.Method;
            if (!Constructed)
            {
                if (method.IsAbstract) invocation.ReturnValue = MockRepository.DefaultOf(method.ReturnType);
                else invocation.Proceed();
                return;
            }
            if (method.GetBaseDefinition().DeclaringType == typeof(object))
            {
                // Mocks behave as plain objects: identity equality, never recorded.
                switch (method.Name)
                {
                    case nameof(Equals): invocation.ReturnValue = ReferenceEquals(invocation.Proxy, invocation.Arguments[0]); return;
                    case nameof(GetHashCode): invocation.ReturnValue = RuntimeHelpers.GetHashCode(invocation.Proxy); return;
                    case nameof(ToString): invocation.ReturnValue = "Mock of " + _mockedType.FullName; return;
                }
            }
            invocation.ReturnValue = _repository.Handle(invocation);
        }
    }

    /// <summary>Leaves Finalize and MarshalByRefObject's plumbing to the base class.</summary>
    internal sealed class MockHook : IProxyGenerationHook
    {
        public bool ShouldInterceptMethod(Type type, MethodInfo method)
        {
            Type declaring = method.GetBaseDefinition().DeclaringType;
            if (declaring == typeof(MarshalByRefObject)) return false;
            return !(declaring == typeof(object) && method.Name == "Finalize");
        }

        public void NonProxyableMemberNotification(Type type, MemberInfo memberInfo) { }

        public void MethodsInspected() { }

        public override bool Equals(object obj) => obj is MockHook;

        public override int GetHashCode() => typeof(MockHook).GetHashCode();
    }
}
