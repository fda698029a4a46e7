/*
 * Adds waypoints that can be linked into a chain and drawn in the scene view. A context-menu
 * command finds the waypoint objects, sorts them by wp_index and sets each one's prev and next
 * links. The gizmo methods then draw a gray line back to the previous point, and magenta lines to
 * both neighbours when the waypoint is selected.
 */
using System;
using UnityEngine;

public class CS_AutoWayPoint : MonoBehaviour {
    public Transform prev_waypoint;
    public Transform next_waypoint;
    public Transform leave_to_set;
    public int wp_index;
	
    [ContextMenu("Auto-connect waypoints")]
    public void AutoWaypoints() {
        // Links every waypoint in the scene into one path, in wp_index order
        CS_AutoWayPoint[] waypoints = FindObjectsOfType<CS_AutoWayPoint>();
        // Array.Sort is not stable, so waypoints that share a wp_index end up in no fixed order.
        Array.Sort( waypoints, ( a, b ) => a.wp_index.CompareTo( b.wp_index ) );
        for ( int i = 0; i < waypoints.Length; i++ ) {
            // The first waypoint gets a null prev and the last a null next. For example, indices
            // 3,1,2 become the chain 1→2→3.
            waypoints[ i ].prev_waypoint = i > 0 ? waypoints[ i - 1 ].transform : null;
            waypoints[ i ].next_waypoint = i + 1 < waypoints.Length ? waypoints[ i + 1 ].transform : null;
        }
    }
	
    public void OnDrawGizmos()
	{
		Gizmos.color = Color.gray;

		if ( prev_waypoint != null )
		{
			Gizmos.DrawLine( prev_waypoint.position, transform.position );
		}
	}
	
    public void OnDrawGizmosSelected()
	{
		Gizmos.color = Color.magenta;
		
		if ( prev_waypoint != null )
		{
			Gizmos.DrawLine( prev_waypoint.position, transform.position );
		}
	
		if ( next_waypoint != null )
		{
			Gizmos.DrawLine( transform.position, next_waypoint.position );
		}
	}
}
