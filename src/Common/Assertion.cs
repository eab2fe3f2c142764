/*
 * Two static classes share the name Assertion. The one in Common performs the checks, and the
 * global one forwards each call unchanged. Every check reduces to the two-argument Assert with a
 * condition and a message.
 */
using UnityEngine;

namespace Common
{
	// A failed assertion is logged with its stack, and execution goes on.
	public static class Assertion
	{
		public static void Assert(bool expression)
		{
			Assert(expression, "Assertion failed");
		}

		public static void Assert(bool expression, string message)
		{
			if(!expression) {
				// StackTrace(2, true) skips this method and its immediate caller, keeping file and
				// line details where available. A call through AssertNotNull therefore starts the
				// trace at the frame that called AssertNotNull.
				Debug.LogError(message + "\n" + new System.Diagnostics.StackTrace(2, true));
			}
		}

		public static void AssertNotNull(object pointer)
		{
			Assert(pointer != null, "Assertion failed: null");
		}

		public static void AssertNotNull(object pointer, string name)
		{
			Assert(pointer != null, "Assertion failed: " + name + " is null");
		}

		public static void AssertNotEmpty(string text)
		{
			Assert(!string.IsNullOrEmpty(text), "Assertion failed: empty string");
		}
	}
}

// Reaches Common.Assertion from files that do not use Common.
public static class Assertion
{
	public static void Assert(bool expression)
	{
		Common.Assertion.Assert(expression);
	}

	public static void Assert(bool expression, string message)
	{
		Common.Assertion.Assert(expression, message);
	}

	public static void AssertNotNull(object pointer)
	{
		Common.Assertion.AssertNotNull(pointer);
	}

	public static void AssertNotNull(object pointer, string name)
	{
		Common.Assertion.AssertNotNull(pointer, name);
	}

	public static void AssertNotEmpty(string text)
	{
		Common.Assertion.AssertNotEmpty(text);
	}
}
