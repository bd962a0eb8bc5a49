// Replaces the GoKit tween library (no registry serves it): splines through nodes, walked by length.
// The three solvers that extend AbstractGoSplineSolver are the game's own, in src/.
using System.Collections.Generic;
using UnityEngine;

public abstract class AbstractGoSplineSolver {
	protected List<Vector3> _nodes;

	public abstract void closePath();
	/// <summary>The point at parameter t, 0 to 1, of the curve.</summary>
	public abstract Vector3 getPoint(float t);
	public abstract void drawGizmos();
}

public class GoSpline {
	const int MUESTRAS_POR_NODO = 10;

	readonly AbstractGoSplineSolver solver;
	readonly int muestras;
	float[] largos;

	/// <summary>3 nodes: quadratic Bezier; 4: cubic Bezier; more: Catmull-Rom, whose first and last nodes only shape the curve.</summary>
	public GoSpline(Vector3[] nodes, bool useStraightLines = false) {
		List<Vector3> lista = new List<Vector3>(nodes);
		if (nodes.Length == 3) solver = new GoSplineQuadraticBezierSolver(lista);
		else if (nodes.Length == 4) solver = new GoSplineCubicBezierSolver(lista);
		else solver = new GoSplineCatmullRomSolver(lista);
		muestras = nodes.Length * MUESTRAS_POR_NODO;
	}

	/// <summary>Measures the curve, so that getPointOnPath moves at even speed along it.</summary>
	public void buildPath() {
		largos = new float[muestras + 1];
		Vector3 anterior = solver.getPoint(0);
		for (int i = 1; i <= muestras; i++) {
			Vector3 p = solver.getPoint((float)i / muestras);
			largos[i] = largos[i - 1] + Vector3.Distance(anterior, p);
			anterior = p;
		}
	}

	/// <summary>The point at fraction t (held to 0..1) of the path's length.</summary>
	public Vector3 getPointOnPath(float t) {
		if (largos == null) buildPath();
		float d = Mathf.Clamp01(t) * largos[muestras];
		int a = 0, b = muestras;
		while (b - a > 1) {
			int m = (a + b) / 2;
			if (largos[m] <= d) a = m;
			else b = m;
		}
		float tramo = largos[b] - largos[a];
		float f = tramo > 0 ? (d - largos[a]) / tramo : 0;
		return solver.getPoint((a + Mathf.Clamp01(f)) / muestras);
	}
}
