/*
 * Evaluates a single cubic Bezier segment in Bernstein form from exactly four nodes: start, two
 * controls and end. closePath does nothing, and the gizmos draw both control handles in red.
 */
using UnityEngine;
using System.Collections.Generic;

public class GoSplineCubicBezierSolver : AbstractGoSplineSolver
{
	public GoSplineCubicBezierSolver( List<Vector3> nodes )
	{
		_nodes = nodes;
	}

	public override void closePath()
	{ }

	public override Vector3 getPoint( float t )
	{
		float tm1 = 1f - t;
		
		return tm1 * tm1 * tm1 * _nodes[0]
			+ 3f * tm1 * tm1 * t * _nodes[1]
			+ 3f * tm1 * t * t * _nodes[2]
			+ t * t * t * _nodes[3];
	}

	public override void drawGizmos()
	{
		var orig = Gizmos.color;
		Gizmos.color = Color.red;
		Gizmos.DrawLine( _nodes[0], _nodes[1] );
		Gizmos.DrawLine( _nodes[2], _nodes[3] );
		Gizmos.color = orig;
	}
}
