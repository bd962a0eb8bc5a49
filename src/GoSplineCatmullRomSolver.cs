/*
 * Evaluates a Catmull-Rom spline in which the first and last nodes only shape the curve: at t = 0
 * it returns node 1 and at t = 1 the second-to-last node. closePath rebuilds those two guide nodes
 * so the path loops through its start, and must run before getPoint.
 */
using UnityEngine;
using System.Collections.Generic;

public class GoSplineCatmullRomSolver : AbstractGoSplineSolver
{
	public GoSplineCatmullRomSolver( List<Vector3> nodes )
	{
		_nodes = nodes;
	}

	public override void closePath()
	{
		// Remove first and last nodes.
		_nodes.RemoveAt( 0 );
		_nodes.RemoveAt( _nodes.Count - 1 );
		
		// Bring back first and last nodes.
		if( _nodes[0] != _nodes[_nodes.Count - 1] )
			_nodes.Add( _nodes[0] );

		// Calculate distance ratio to connect nodes.
		var startRatio = Vector3.Distance( _nodes[0], _nodes[1] );
		var endRatio = Vector3.Distance( _nodes[0], _nodes[_nodes.Count - 2] );
		var startScale = endRatio / Vector3.Distance( _nodes[1], _nodes[0] );
		// Each scale turns the neighbour vector into the other neighbour's distance: startAux lies
		// from node 0 toward node 1 at the distance to the last real node, and endAux mirrors
		// this.
		var startAux = _nodes[0] + ( _nodes[1] - _nodes[0] ) * startScale;
		var endScale = startRatio / Vector3.Distance( _nodes[_nodes.Count - 2], _nodes[0] );
		var endAux = _nodes[0] + ( _nodes[_nodes.Count - 2] - _nodes[0] ) * endScale;
		
		// Apply extra nodes to path.
		_nodes.Insert( 0, endAux );
		_nodes.Add( startAux );
	}

	public override Vector3 getPoint( float t )
	{
		int numSections = _nodes.Count - 3;
		// Each section uses four consecutive nodes, and the clamp keeps t = 1 in the last one;
		// e.g. 6 nodes give 3 sections, and t = 0.5 gives currDt 1 and u 0.5 over nodes 1 to 4.
		int currDt  = Mathf.Min( Mathf.FloorToInt( t * ( float )numSections ), numSections - 1 );
		float u = t * ( float )numSections - ( float )currDt;
		
		Vector3 a = _nodes[currDt];
		Vector3 b = _nodes[currDt + 1];
		Vector3 c = _nodes[currDt + 2];
		Vector3 d = _nodes[currDt + 3];
		
		return 0.5f * ( ( -a + 3f * b - 3f * c + d ) * ( u * u * u ) + ( 2f * a - 5f * b + 4f * c - d ) * ( u * u ) + ( -a + c ) * u + 2f * b );
	}
	
	public override void drawGizmos()
	{
		if( _nodes.Count < 2 )
			return;

		var orig = Gizmos.color;
		Gizmos.color = new Color( 1,1,1,.3f );
		Gizmos.DrawLine( _nodes[0], _nodes[1] );
		Gizmos.DrawLine( _nodes[_nodes.Count-1], _nodes[_nodes.Count-2] );
		Gizmos.color = orig;
	}
}
