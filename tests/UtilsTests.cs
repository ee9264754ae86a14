/*
 * Checks DebugLog's output through a captured console, and the SetX and MoveBy transform helpers;
 * both DEBUG_LEVEL symbols are defined here, ahead of the using directives as C# requires.
 */
#define DEBUG_LEVEL_LOG
#define DEBUG_LEVEL_ERROR

using System;
using System.IO;
using UnityEngine;
using Xunit;

//The logging and transform calls
public class UtilsTests {

	//Console
	private StringWriter output = new StringWriter();

	public UtilsTests() {
		Console.SetOut(output);
	}

	[Fact]
	public void LogWarnAndErrorFormatStringsAndLogOtherObjects() {
		DebugLog.log("{0} of {1}", 1, 2);
		DebugLog.log(3);
		DebugLog.warn("{0}!", "low");
		DebugLog.warn(4);
		DebugLog.error("{0}", "bad");
		DebugLog.error(5);
		Assert.Equal("1 of 2\n3\nWarning: low!\nWarning: 4\nError: bad\nError: 5\n", output.ToString());
	}

	[Fact]
	public void AssertLogsOnFalseAndBreaksOnlyInTheOneArgumentForm() {
		DebugLog.assert(true);
		DebugLog.assert(true, "no");
		DebugLog.assert(false, "two");
		DebugLog.assert(false);
		// Only the one-argument false form adds the Debug.Break line; that failure still logs,
		// with an empty message after the space.
		Assert.Equal("Error: assert failed! two\nError: assert failed! \nDebug.Break: paused\n", output.ToString());
	}

	[Fact]
	public void SetXAndMoveByKeepTheOtherAxes() {
		Transform trans = new GameObject("Moved").transform;
		trans.position = new Vector3(1.0f, 2.0f, 3.0f);
		trans.SetX(5.0f);
		trans.MoveBy(dy: 1.0f);
		trans.MoveBy(new Vector3(1.0f, 1.0f, 1.0f));
		trans.MoveBy(new Vector2(1.0f, 1.0f));
		// Trace: (1,2,3), SetX gives (5,2,3), dy gives (5,3,3), adding 1 to each axis gives
		// (6,4,4), and the Vector2 gives (7,5,4) with z kept.
		Assert.Equal(new Vector3(7.0f, 5.0f, 4.0f), trans.position);
	}
}
