/*
 * Calls to these methods are kept or dropped by the compiler according to the symbols defined
 * where each call is made, so the #define here only governs calls inside this file, such as the
 * short assert overloads forwarding to the full one. The DebugLog methods wrap Unity's console
 * logging by level, and the extension methods shift a Transform's world position in place.
 */
#define DEBUG_LEVEL_LOG

using UnityEngine;
using System.Diagnostics;

public class DebugLog
{
	/// <summary>
	/// Compiled out unless one of these symbols is defined.
	/// </summary>
	[Conditional("DEBUG_LEVEL_LOG")]
	[Conditional("DEBUG_LEVEL_WARN")]
	[Conditional("DEBUG_LEVEL_ERROR")]    
	public static void log( object format, params object[] paramList ) {      
		// A string is run through string.Format with paramList, so its placeholders must match the
		// arguments; any other object is logged as it is and paramList is ignored.
		if ( format is string )
		{
			UnityEngine.Debug.Log( string.Format( format as string, paramList ) );
		}
		else
		{
			UnityEngine.Debug.Log( format );
		}
	}
	
    /// <summary>
    /// DEBUG_LEVEL_LOG alone does not keep warn, only DEBUG_LEVEL_WARN or DEBUG_LEVEL_ERROR does.
    /// </summary>
    [Conditional("DEBUG_LEVEL_WARN")]
	[Conditional("DEBUG_LEVEL_ERROR")]
    public static void warn( object format, params object[] paramList ) 
    {
        if ( format is string )
        {
            UnityEngine.Debug.LogWarning( string.Format( format as string, paramList ) );
        }
        else
        {
            UnityEngine.Debug.LogWarning( format );
        }
    }
    
    [Conditional("DEBUG_LEVEL_ERROR")]
    public static void error( object format, params object[] paramList ) 
    {
        if ( format is string )
        {
            UnityEngine.Debug.LogError( string.Format( format as string, paramList ) );
        }
        else
        {
            UnityEngine.Debug.LogError( format );
        }
    }
    
    [Conditional("DEBUG_LEVEL_LOG")]     // ignore for specific build
    [Conditional("UNITY_EDITOR")]   // always enable in editor (but disable in publish)
    public static void assert( bool condition ) {
        // This overload pauses on failure, while the one taking a message does not.
        assert( condition, string.Empty, true );
    }
    
    [Conditional("DEBUG_LEVEL_LOG")]     // ignore for specific build
    [Conditional("UNITY_EDITOR")]   // always enable in editor (but disable in publish)
    public static void assert( bool condition, string assertString ) {
        assert( condition, assertString, false );
    }
    
    [Conditional("DEBUG_LEVEL_LOG")]     // ignore for specific build
    [Conditional("UNITY_EDITOR")]   // always enable in editor (but disable in publish)
    public static void assert( bool condition, string assertString, bool pauseOnFail ) {
        if ( !condition ) {
            UnityEngine.Debug.LogError( "assert failed! " + assertString );
            if ( pauseOnFail ) {
                // Debug.Break pauses the editor at the end of the current frame.
                UnityEngine.Debug.Break();		// not as annoying as displaydialog.
            }
        }
    }
    
}




internal static class ExtensionMethods {

    /// <summary>
    /// Sets world x only, keeping y and z.
    /// </summary>
    public static void SetX( this Transform trans, float x ) {
        trans.position = new Vector3( x, trans.position.y, trans.position.z );
    }

    /// <summary>
    /// Transform.position returns a copy, so it is read, changed and written back once; for example
    /// (1,2,3) with dy 5 becomes (1,7,3).
    /// </summary>
    public static void MoveBy( this Transform trans, float dx = 0f, float dy = 0f, float dz = 0f ) {
        Vector3 pos = trans.position;
        pos.x += dx;
        pos.y += dy;
        pos.z += dz;
        trans.position = pos;
    }

    public static void MoveBy( this Transform trans, Vector3 dv ) {
        Vector3 pos = trans.position;
        pos.x += dv.x;
        pos.y += dv.y;
        pos.z += dv.z;
        trans.position = pos;
    }

	/// <summary>
	/// The z coordinate is left unchanged.
	/// </summary>
	public static void MoveBy( this Transform trans, Vector2 dv ) {
		Vector3 pos = trans.position;
		pos.x += dv.x;
		pos.y += dv.y;
		trans.position = pos;
	}
}
