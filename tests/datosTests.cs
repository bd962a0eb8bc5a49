/*
 * Checks the track tables and helpers in staticVars and the GoSpline paths, with no scene loaded.
 * cercania samples a path at 4001 evenly spaced fractions, from 0 to 1 in steps of 1/4000, and
 * returns the smallest distance to the point. Its precision is therefore limited by that step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Track data and splines.</summary>
public class datosTests {

	static float cercania(GoSpline path, Vector3 punto) {
		return Enumerable.Range(0, 4001).Min(i => Vector3.Distance(path.getPointOnPath(i / 4000f), punto));
	}

	[Fact]
	public void track_data_and_helpers() {
		staticVars.iniciaVars();
		Assert.Equal(new float[] { 4620, 4620, 4180, 4180, 6960, 6960, 4620, 6940 }, staticVars.largoPistas);
		Assert.Equal(2, staticVars.conduccionVal);
		Assert.Equal(-1, staticVars.persecucionFlag);
		Assert.Equal(0, staticVars.idAuto);
		for (int nivel = 1; nivel <= 6; nivel++) {
			staticVars.currentLevel = nivel;
			staticVars.inicializaPista();
			Vector3[] p = staticVars.pista01p;
			Assert.InRange(p.Length, 200, 350);
			// The path starts at p[1] and ends within 0.01 of p[Length-2], so the first and last
			// points lie off the path. Every 23rd point in between must lie within 1.5 of it.
			Assert.Equal(p[1], staticVars.path.getPointOnPath(0));
			Assert.True(Vector3.Distance(p[p.Length - 2], staticVars.path.getPointOnPath(1)) < 0.01f);
			for (int i = 1; i < p.Length - 1; i += 23) {
				Assert.True(cercania(staticVars.path, p[i]) < 1.5f, "level " + nivel + " point " + i);
			}
		}
		staticVars.currentLevel = 1;

		staticVars.velocidadAuto = 50;
		staticVars.winFlag = true;
		staticVars.persecucionFlag = 2;
		staticVars.tipoChoque = 3;
		// RestartVars clears velocidadAuto, winFlag and persecucionFlag but leaves tipoChoque at
		// 3.
		staticVars.RestartVars();
		Assert.Equal(0, staticVars.velocidadAuto);
		Assert.False(staticVars.winFlag);
		Assert.Equal(-1, staticVars.persecucionFlag);
		Assert.Equal(3, staticVars.tipoChoque);

		// configScore zero-pads to 8 characters and configStars to 3. Strings already that long,
		// and the empty string, come back unchanged.
		Assert.Equal("00000123", staticVars.configScore("123"));
		Assert.Equal("12345678", staticVars.configScore("12345678"));
		Assert.Equal("", staticVars.configScore(""));
		Assert.Equal("007", staticVars.configStars("7"));
		Assert.Equal("012", staticVars.configStars("12"));
		Assert.Equal("1234", staticVars.configStars("1234"));
		Assert.Equal(new[] { 2, 3 }, new[] { 1, 2, 3, 4 }.SubArray(1, 2));
		Assert.Empty(new[] { 1, 2 }.SubArray(1, 0));
		// SubArray(1, 2) on a two-element array reaches past its end and throws ArgumentException,
		// while a length of 0 gives an empty array.
		Assert.Throws<ArgumentException>(() => new[] { 1, 2 }.SubArray(1, 2));
	}

	[Fact]
	public void splines_through_their_nodes_at_even_speed() {
		Vector3 a = new Vector3(0, 0, 0), b = new Vector3(1, 0, 0), c = new Vector3(2, 0, 0), d = new Vector3(10, 0, 0);
		GoSpline cuadratica = new GoSpline(new[] { a, new Vector3(5, 5, 0), d });
		cuadratica.buildPath();
		Assert.Equal(a, cuadratica.getPointOnPath(0));
		Assert.Equal(d, cuadratica.getPointOnPath(1));
		Assert.Equal(5, cuadratica.getPointOnPath(0.5f).x, 1);

		// Points are spaced by distance along the curve, so fraction 0.5 lands near x = 5 and 0.25
		// near x = 2.5 on a curve from 0 to 10. This holds even though three of the four nodes sit
		// at x ≤ 2. A fraction of 2 returns the end node.
		GoSpline cubica = new GoSpline(new[] { a, b, c, d });
		cubica.buildPath();
		Assert.Equal(d, cubica.getPointOnPath(2));
		Assert.Equal(5, cubica.getPointOnPath(0.5f).x, 1);
		Assert.Equal(2.5f, cubica.getPointOnPath(0.25f).x, 1);

		Vector3[] nodos = Enumerable.Range(0, 8).Select(i => new Vector3(i * 10, (i % 2) * 5, 0)).ToArray();
		// With eight nodes the path runs from nodos[1] to nodos[6]: fraction -1 gives nodos[1] and
		// fraction 1 gives nodos[6]. The path passes within 0.05 of each node in between.
		GoSpline catmull = new GoSpline(nodos);
		catmull.buildPath();
		Assert.Equal(nodos[1], catmull.getPointOnPath(-1));
		Assert.Equal(nodos[6], catmull.getPointOnPath(1));
		for (int i = 2; i < 6; i++) {
			Assert.True(cercania(catmull, nodos[i]) < 0.05f);
		}

		GoSplineCatmullRomSolver cerrado = new GoSplineCatmullRomSolver(new List<Vector3>(nodos));
		// After closePath, the solver's points 0 and 1 both equal nodos[1].
		cerrado.closePath();
		Assert.Equal(cerrado.getPoint(0), cerrado.getPoint(1));
		Assert.Equal(nodos[1], cerrado.getPoint(0));
	}
}
