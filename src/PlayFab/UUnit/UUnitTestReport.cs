/*
 * Builds the report for one test class. The constructor stamps the suite name and start time,
 * TestStarted counts each test as it begins, and TestComplete stores a case record, increments the
 * matching outcome counter and updates the elapsed time. AllTestsPassed then compares the started
 * count with the outcomes.
 */
using System;
using System.Collections.Generic;

namespace PlayFab.UUnit
{
    public class UUnitTestReport
    {
        public readonly TestSuiteReport InternalReport = new TestSuiteReport();

        public UUnitTestReport(string classname)
        {
            InternalReport.name = classname;
            InternalReport.timestamp = DateTime.UtcNow;
        }

        public void TestStarted()
        {
            // Must be called once per test, since AllTestsPassed compares this count against the
            // completed outcomes.
            InternalReport.tests++;
        }

        public void TestComplete(string testName, UUnitFinishState finishState, long stopwatchMs, string message, string stacktrace)
        {
            var testCase = new TestCaseReport
            {
                message = message,
                stacktrace = stacktrace,
                classname = InternalReport.name,
                failureText = finishState.ToString(),
                finishState = finishState,
                name = testName,
                time = TimeSpan.FromMilliseconds(stopwatchMs)
            };

            // The list is created on the first completion, so a suite with no finished tests keeps
            // testResults null.
            if (InternalReport.testResults == null)
                InternalReport.testResults = new List<TestCaseReport>();

            InternalReport.testResults.Add(testCase);

            // Only PASSED, FAILED and SKIPPED increase a counter; any other state is recorded in
            // the list alone.
            switch (finishState)
            {
                case UUnitFinishState.PASSED: InternalReport.passed++;
                    break;
                case UUnitFinishState.FAILED: InternalReport.failures++;
                    break;
                case UUnitFinishState.SKIPPED: InternalReport.skipped++;
                    break;
            }

            // Elapsed time runs from construction to the latest completion, not a sum of the case
            // times.
            InternalReport.time = DateTime.UtcNow - InternalReport.timestamp;
        }

        public bool AllTestsPassed()
        {
            // Example: 3 started, 2 passed, 1 skipped, 0 failed gives true; a test started but
            // never completed leaves 3 != 2 and gives false. Zero tests gives false.
            return InternalReport.tests > 0 && InternalReport.tests == InternalReport.passed + InternalReport.skipped && InternalReport.failures == 0;
        }
    }

    public class TestSuiteReport
    {
        public List<TestCaseReport> testResults;

        public string name;
        public int tests;
        public int failures;
        public int errors;
        public int skipped;
        public TimeSpan time;
        public DateTime timestamp;

        public Dictionary<string, string> properties;

        public int passed;
    }

    public class TestCaseReport
    {
        public string classname;
        public string name;
        public TimeSpan time;

        public string message;
        public string failureText;
        public UUnitFinishState finishState;

        public string stacktrace;
    }
}
