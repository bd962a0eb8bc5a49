/*
 * Evaluates one quadratic Bezier segment from three nodes (start, control and end) in Bernstein
 * form, and can compute the exact arc length of such a curve in closed form.
 */
using UnityEngine;
using System.Collections.Generic;

public class GoSplineQuadraticBezierSolver : AbstractGoSplineSolver
{
	public GoSplineQuadraticBezierSolver( List<Vector3> nodes )
	{
		_nodes = nodes;
	}

	protected float quadBezierLength( Vector3 startPoint, Vector3 controlPoint, Vector3 endPoint )
	{
		var arr = new Vector3[2];
		arr[0] = controlPoint - startPoint;
		arr[1] = startPoint - 2 * controlPoint + endPoint;
		
		float length;
		// A zero second difference means the control point is the midpoint of start and end, so
		// the curve is straight and the general formula would divide by a = 0. The length is then
		// twice the start-to-control distance, which equals the start-to-end distance.
		if( arr[1] != Vector3.zero )
		{
			float a = 4 * Vector3.Dot( arr[1], arr[1] );
			float b = 8 * Vector3.Dot( arr[0], arr[1] );
			float c = 4 * Vector3.Dot( arr[0], arr[0] );
			
			float d = 4 * c * a - b * b;
			float e = 2 * a + b;
			float f = a + b + c;
			
			float g = .25f / a;
			float h = d / ( 8 * Mathf.Pow( a, 1.5f ) );
			
			length = g * ( ( e * Mathf.Sqrt( f ) ) - ( b * Mathf.Sqrt( c ) ) ) + h * ( Mathf.Log( 2 * Mathf.Sqrt( a * f ) + e ) - Mathf.Log( 2 * Mathf.Sqrt( a * c ) + b ) );
		}
		else
		{
			length = 2 * arr[0].magnitude;
		}
		
		return length;
	}

	public override void closePath()
	{ }

	public override Vector3 getPoint( float t )
	{
		float tm1 = 1f - t;
		
		return tm1 * tm1 * _nodes[0]
			+ 2f * tm1 * t * _nodes[1]
			+ t * t * _nodes[2];
	}

	public override void drawGizmos()
	{
		var orig = Gizmos.color;
		Gizmos.color = Color.red;
		Gizmos.DrawLine( _nodes[0], _nodes[1] );
		Gizmos.DrawLine( _nodes[1], _nodes[2] );
		Gizmos.color = orig;
	}
}
