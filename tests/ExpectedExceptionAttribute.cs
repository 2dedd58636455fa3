/*
 * Makes a test pass only when it throws an exception of exactly one type. NUnit calls Wrap while
 * it builds the test, and the returned command runs the inner test command. It catches whatever
 * that command throws and sets the result to Success or Failure. The failure message names the
 * expected type together with the caught type, or with the fact that nothing was thrown.
 */
using System;
using NUnit.Framework;
using NUnit.Framework.Interfaces;
using NUnit.Framework.Internal;
using NUnit.Framework.Internal.Commands;

namespace ColorBarEditor.Test
{
    /// <summary>
    /// NUnit 2's [ExpectedException], which NUnit 3 dropped: the test passes only when it throws exactly this type.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class ExpectedExceptionAttribute : NUnitAttribute, IWrapTestMethod
    {
        /// <summary>
        /// Compared by exact type equality, so a subclass of this type does not count as a match.
        /// </summary>
        private readonly Type m_expectedType;

        public ExpectedExceptionAttribute(Type expectedType)
        {
            m_expectedType = expectedType;
        }

        public TestCommand Wrap(TestCommand command)
        {
            return new ExpectedExceptionCommand(command, m_expectedType);
        }

        private class ExpectedExceptionCommand : DelegatingTestCommand
        {
            private readonly Type m_expectedType;

            public ExpectedExceptionCommand(TestCommand innerCommand, Type expectedType)
                : base(innerCommand)
            {
                m_expectedType = expectedType;
            }

            public override TestResult Execute(TestExecutionContext context)
            {
                // Stays null when the inner command returns without throwing, which selects the
                // "no exception was thrown" failure below.
                Type caughtType = null;
                try
                {
                    innerCommand.Execute(context);
                }
                catch (Exception ex)
                {
                    // An exception from the test method can reach here wrapped in NUnitException,
                    // so one level is peeled off to compare the test's own exception.
                    if (ex is NUnitException)
                    {
                        ex = ex.InnerException;
                    }
                    caughtType = ex.GetType();
                }

                // Exact match only: for example, expecting ArgumentException but catching
                // ArgumentNullException gives "Expected ArgumentException but got
                // ArgumentNullException".
                if (caughtType == m_expectedType)
                {
                    context.CurrentResult.SetResult(ResultState.Success);
                }
                else if (caughtType != null)
                {
                    context.CurrentResult.SetResult(ResultState.Failure,
                        string.Format("Expected {0} but got {1}", m_expectedType.Name, caughtType.Name));
                }
                else
                {
                    context.CurrentResult.SetResult(ResultState.Failure,
                        string.Format("Expected {0} but no exception was thrown", m_expectedType.Name));
                }
                // Returns the same result object the context holds, now overwritten with the
                // outcome decided above.
                return context.CurrentResult;
            }
        }
    }
}
