using System;

namespace TalvoVik
{
	/// <summary>
	/// Summary description for Spline.
	/// </summary>
	public class Spline
	{
		//Fields
		private double[,] dXY;
		private double[] a;
		private double[] b;
		private double[] c;
		private double[] d;
		private double[] dy;
		private int iStart;
		private int iStop;

		/// <summary>
		/// Number of points copied by the constructor. It stays 0 until then and sizes every array.
		/// </summary>
		private int k;

		//Constructor
		public Spline(DateTime[] dX, double[] dY, double Smooth, int iVon, int iBis)
		{
			// Takes points from iVon up to and including iBis, so iVon 2 and iBis 7 copy 6 points.
			// Times become OLE Automation dates in days, so one hour is 1/24 ≈ 0.0417.
			double[,] dXY_new = new double[dX.Length, 2];		//'neue Variable

			iStart = iVon;
			iStop = iBis;

			for (int i = iVon; i <= iBis; i++)
			{
				dXY_new[k, 1] = dY[i];
				dXY_new[k++, 0] = dX[i].ToOADate();
			}



			dXY = new double[k, 2];		//'KEY INPUT data values
			a = new double[k];		//'coef
			b = new double[k];		//'coef
			c = new double[k];		//'coef
			d = new double[k];		//'coef
			dy = new double[k];		//'2.0 / abs approx to data error in y

			// Converting neue var in alte Variable
			for (int i = 0; i < k; i++)
			{
				dXY[i, 0] = dXY_new[i, 0];
				dXY[i, 1] = dXY_new[i, 1];
				// All points get equal weight.
				dy[i] = 1;
			}

			dXY_new = null;

			// Needs at least two points with strictly increasing times. A repeated time makes an
			// interval width zero and gives infinite or NaN coefficients instead of an exception.
			SplineFactors(Smooth);   // 'determination of spline factors
		}
		//**************************************************************************
		//Spline Y Wert
		// 
		// Parameter
		//   dX: Zeit
		//**************************************************************************
		public double YSpline(double dX)
		{
			int I = 0;

			// Find proper grid interval: the last knot at or before X, at most the last but one
			while (I < k - 1)
			{
				if (dX < dXY[I + 1, 0])
				{
					break;
				}
				I++;
			}
			if (I > k - 2) I = k - 2;

			double dXs = dX - dXY[I, 0];
			// Cubic a + b·t + c·t² + d·t³ in Horner form, with t in days since knot I; twelve
			// hours past the knot is t = 0.5.
			return ((((((d[I] * dXs) + c[I]) * dXs) + b[I]) * dXs) + a[I]);
		}
		//**************************************************************************
		//Berechnung der Spline - Factoren
		// 
		// Parameter
		//   s: 
		//**************************************************************************
		private void SplineFactors(double s)
		{
			// s bounds the weighted sum of squared deviations from the data, and P is raised until
			// that sum reaches s. With s = 0 the loop stops at once with P = 0, so the curve
			// passes through every point.
			int I, N1, NL, M1, M2;
			double E, F, F2;
			double G = 0;
			double H;
			double P = 0;

			NL = k - 1;
			N1 = 0;
			M1 = N1 + 1;
			M2 = NL - 1;

			double[] R = new double[NL + 3];
			double[] R1 = new double[NL + 2];
			double[] R2 = new double[NL + 3];
			double[] T = new double[NL + 2];
			double[] T1 = new double[NL + 2];
			double[] U = new double[NL + 3];
			double[] V = new double[NL + 2];

			H = dXY[M1, 0] - dXY[N1, 0];
			F = (dXY[M1, 1] - dXY[N1, 1]) / H;
			for (I = M1; I <= M2; I++)
			{
				G = H;
				H = dXY[I + 1, 0] - dXY[I, 0];
				E = F;
				F = (dXY[I + 1, 1] - dXY[I, 1]) / H;
				// a, b, c and d hold intermediate values here and are overwritten with the final
				// coefficients at the end.
				a[I] = F - E;
				T[I] = 2 * (G + H) / 3;
				T1[I] = H / 3;
				R2[I + 1] = dy[I - 1] / G;
				R[I + 1] = dy[I + 1] / H;
				R1[I] = -dy[I] / G - dy[I] / H;
			}
			for (I = M1; I <= M2; I++)
			{
				b[I] = R[I + 1] * R[I + 1] + R1[I] * R1[I] + R2[I + 1] * R2[I + 1];
				c[I] = R[I + 1] * R1[I + 1] + R1[I] * R2[I + 2];
				d[I] = R[I + 1] * R2[I + 3];
			}
			F2 = -s;
			while (true)
			{
				for (I = M1; I <= M2; I++)
				{
					R1[I - 1] = F * R[I];
					R2[I - 1] = G * R[I - 1];
					R[I + 1] = 1 / (P * b[I] + T[I] - F * R1[I - 1] - G * R2[I - 1]);
					U[I + 1] = a[I] - R1[I - 1] * U[I] - R2[I - 1] * U[I - 1];
					F = P * c[I] + T1[I] - H * R1[I - 1];
					G = H;
					H = d[I] * P;
				}
				for (I = M2; I >= M1; I--)
				{
					U[I + 1] = R[I + 1] * U[I + 1] - R1[I] * U[I + 2] - R2[I + 1] * U[I + 3];
				}
				E = 0;
				H = 0;
				for (I = N1; I <= M2; I++)
				{
					G = H;
					H = (U[I + 2] - U[I + 1]) / (dXY[I + 1, 0] - dXY[I, 0]);
					V[I] = (H - G) * dy[I] * dy[I];
					E += V[I] * (H - G);
				}
				G = -H * dy[NL] * dy[NL];
				V[NL] = G;
				E -= G * H;
				G = F2;
				F2 = E * P * P;
				// Stops once the deviation sum reaches s or no longer grows.
				if (F2 >= s || F2 <= G) break;
				F = 0;
				H = (V[M1] - V[N1]) / (dXY[M1, 0] - dXY[N1, 0]);
				for (I = M1; I <= M2; I++)
				{
					G = H;
					H = (V[I + 1] - V[I]) / (dXY[I + 1, 0] - dXY[I, 0]);
					G = H - G - R1[I - 1] * R[I] - R2[I - 1] * R[I - 1];
					F += G * R[I + 1] * G;
					R[I + 1] = G;
				}
				H = E - P * F;
				if (H <= 0) break;
				P += (s - F2) / ((System.Math.Sqrt(s / E) + P) * H);
			}
			for (I = N1; I <= NL; I++)
			{
				// The smoothed value at each knot is the data value moved by P times the
				// correction V.
				a[I] = dXY[I, 1] - P * V[I];
				c[I] = U[I + 1];
			}
			for (I = N1; I <= M2; I++)
			{
				H = dXY[I + 1, 0] - dXY[I, 0];
				// Makes the curvature of neighbouring pieces meet at the knot.
				d[I] = (c[I + 1] - c[I]) / (3 * H);
				// Makes each piece end at the next knot's value a[I + 1].
				b[I] = (a[I + 1] - a[I]) / H - (H * d[I] + c[I]) * H;
			}
		}
	}
}
