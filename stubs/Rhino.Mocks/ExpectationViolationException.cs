// A stand-in for Rhino.Mocks written for this project's tests.
using System;

namespace Rhino.Mocks
{
    /// <summary>Thrown for an unexpected call in replay mode, or by VerifyAll for expectations never met.</summary>
    [Serializable]
    public class ExpectationViolationException : Exception
    {
        public ExpectationViolationException(string message) : base(message) { }
    }
}
