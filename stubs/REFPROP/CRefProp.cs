// Stand-in for REFPROP.CRefProp (NIST REFPROP refrigerant-property wrapper; outside library, not served): the static
// members OBVIZA calls, computed with the Peng-Robinson cubic equation of state (Peneloux volume translation), each
// fluid's critical point, acentric factor, molar mass and ideal-gas heat capacity. Blends are treated as pseudo-pure
// fluids (one saturation line: bubble = dew). Units as the callers expect: K, kPa, kJ/kg, kJ/(kg K), kg/m3; quality
// 0..1 in the two-phase region and outside 0..1 in single phase. Reference state IIR: saturated liquid at 0 C has
// h = 200 kJ/kg and s = 1 kJ/(kg K).
using System;
using System.Collections.Generic;

namespace REFPROP
{
    public static class CRefProp
    {
        // Saturation results (Get_Sat_Prop_By_Temp / Get_Sat_Prop_By_Press)
        public static double P_Vap, t_vap, D_Vap, h_Vap, s_vap;
        public static double t_liq, D_Liq, h_Liq, s_liq;
        // State-point results (Get_State_Prop_By_TP / PH / PS / HQ)
        public static double P_Sta, t_sta, D_sta, h_sta, s_sta, q_sta;

        public static void Get_Sat_Prop_By_Temp(string fluid, double T)
        {
            PR_Fluid f = Find_Fluid(fluid);
            if (f == null || !Is_Finite(T)) { Set_Sat(null); return; }
            Set_Sat(f.Sat_By_Temp(T));
        }

        public static void Get_Sat_Prop_By_Press(string fluid, double P)
        {
            PR_Fluid f = Find_Fluid(fluid);
            if (f == null || !Is_Finite(P)) { Set_Sat(null); return; }
            Set_Sat(f.Sat_By_Press(P * 1e3));
        }

        public static void Get_State_Prop_By_TP(string fluid, double T, double P)
        {
            PR_Fluid f = Find_Fluid(fluid);
            if (f == null || !Is_Finite(T) || !Is_Finite(P) || T <= 0 || P <= 0) { Set_State(null); return; }
            Set_State(f.State_By_TP(T, P * 1e3));
        }

        public static void Get_State_Prop_By_PH(string fluid, double P, double h)
        {
            PR_Fluid f = Find_Fluid(fluid);
            if (f == null || !Is_Finite(P) || !Is_Finite(h) || P <= 0) { Set_State(null); return; }
            Set_State(f.State_By_PX(P * 1e3, h, false));
        }

        public static void Get_State_Prop_By_PS(string fluid, double P, double s)
        {
            PR_Fluid f = Find_Fluid(fluid);
            if (f == null || !Is_Finite(P) || !Is_Finite(s) || P <= 0) { Set_State(null); return; }
            Set_State(f.State_By_PX(P * 1e3, s, true));
        }

        public static void Get_State_Prop_By_HQ(string fluid, double h, double q)
        {
            PR_Fluid f = Find_Fluid(fluid);
            if (f == null || !Is_Finite(h) || !Is_Finite(q)) { Set_State(null); return; }
            Set_State(f.State_By_HQ(h, q));
        }

        private static bool Is_Finite(double x)
        {
            return !double.IsNaN(x) && !double.IsInfinity(x);
        }

        // An unknown fluid or a bad input leaves zeros, as a failed REFPROP call would leave nothing useful.
        private static void Set_Sat(PR_Fluid.Sat_Point s)
        {
            // Nothing signals the failure: callers read zero temperature, pressure and properties.
            // REFPROP itself hands back a nonzero error code and a message for an unknown fluid or
            // an impossible state.
            if (s == null) s = new PR_Fluid.Sat_Point();
            P_Vap = s.P / 1e3;
            t_vap = s.T; t_liq = s.T;
            D_Vap = s.Dv; h_Vap = s.hv; s_vap = s.sv;
            D_Liq = s.Dl; h_Liq = s.hl; s_liq = s.sl;
        }

        private static void Set_State(PR_Fluid.State_Point s)
        {
            if (s == null) s = new PR_Fluid.State_Point();
            P_Sta = s.P / 1e3;
            t_sta = s.T; D_sta = s.D; h_sta = s.h; s_sta = s.s; q_sta = s.q;
        }

        /**********************************************************************/
        /*  Fluid data: name, Tc [K], Pc [kPa], acentric factor, M [g/mol],  */
        /*  ideal-gas cp [J/(mol K)] at 298.15 K and at 400 K (linear in T),  */
        /*  Rackett compressibility ZRA (sets the volume translation).        */
        /**********************************************************************/
        private sealed class Component
        {
            public double Tc, Pc, W, M, Cp298, Cp400, Zra;
            public Component(double tc, double pc, double w, double m, double cp298, double cp400, double zra)
            { Tc = tc; Pc = pc; W = w; M = m; Cp298 = cp298; Cp400 = cp400; Zra = zra; }
        }

        /// <summary>
        /// Only these ten pure fluids, the five blends below and the aliases resolve. REFPROP
        /// itself ships fluid files for far more substances, and every other name here ends in the
        /// zero results of Set_Sat and Set_State.
        /// </summary>
        private static readonly Dictionary<string, Component> Pure = new Dictionary<string, Component>
        {
            { "R32",      new Component(351.255, 5782.0, 0.2769, 52.024, 42.89, 50.93, 0.2443) },
            { "R125",     new Component(339.173, 3617.7, 0.3052, 120.02, 95.4, 112.0, 0.2671) },
            { "R134A",    new Component(374.21, 4059.28, 0.32684, 102.032, 87.0, 102.5, 0.2598) },
            { "R143A",    new Component(345.857, 3761.0, 0.2615, 84.041, 78.5, 94.0, 0.2582) },
            { "R22",      new Component(369.295, 4990.0, 0.22082, 86.468, 55.9, 65.0, 0.2684) },
            { "R290",     new Component(369.89, 4251.2, 0.1521, 44.096, 73.6, 94.0, 0.2768) },
            { "R600A",    new Component(407.81, 3629.0, 0.184, 58.122, 96.6, 122.0, 0.2744) },
            { "R1234YF",  new Component(367.85, 3382.2, 0.276, 114.04, 99.0, 119.0, 0.2645) },
            { "R1234ZE",  new Component(382.51, 3634.9, 0.313, 114.04, 98.0, 118.0, 0.2656) },
            { "R744",     new Component(304.128, 7377.3, 0.22394, 44.0098, 37.1, 41.3, 0.2725) },
        };

        // Blends: mass fractions of the components; pseudo-pure critical constants where known, else Kay's rule.
        private sealed class Blend
        {
            public string[] Names; public double[] W;
            public double Tc, Pc, Omega; // 0 = take from Kay's rule
            public Blend(string[] names, double[] w, double tc, double pc, double omega)
            { Names = names; W = w; Tc = tc; Pc = pc; Omega = omega; }
        }

        private static readonly Dictionary<string, Blend> Blends = new Dictionary<string, Blend>
        {
            { "R410A", new Blend(new[] { "R32", "R125" }, new[] { 0.50, 0.50 }, 344.494, 4901.2, 0.296) },
            { "R407C", new Blend(new[] { "R32", "R125", "R134A" }, new[] { 0.23, 0.25, 0.52 }, 359.345, 4631.7, 0.363) },
            { "R404A", new Blend(new[] { "R125", "R143A", "R134A" }, new[] { 0.44, 0.52, 0.04 }, 345.27, 3734.8, 0.293) },
            { "R507A", new Blend(new[] { "R125", "R143A" }, new[] { 0.50, 0.50 }, 343.765, 3704.9, 0.286) },
            { "R454B", new Blend(new[] { "R32", "R1234YF" }, new[] { 0.689, 0.311 }, 0, 0, 0) },
        };

        private static readonly Dictionary<string, string> Aliases = new Dictionary<string, string>
        {
            { "PROPANE", "R290" }, { "ISOBUTANE", "R600A" }, { "IBUTANE", "R600A" }, { "CO2", "R744" },
            { "R1234ZE(E)", "R1234ZE" }, { "R1234ZEE", "R1234ZE" }, { "R507", "R507A" },
        };

        private static readonly Dictionary<string, PR_Fluid> Cache = new Dictionary<string, PR_Fluid>();

        private static PR_Fluid Find_Fluid(string fluid)
        {
            if (string.IsNullOrWhiteSpace(fluid)) return null;
            string key = fluid.Trim();
            int dot = key.IndexOf('.');
            if (dot >= 0) key = key.Substring(0, dot);
            key = key.Replace("-", "").Replace(" ", "").ToUpperInvariant();
            string alias;
            if (Aliases.TryGetValue(key, out alias)) key = alias;

            lock (Cache)
            {
                PR_Fluid f;
                if (Cache.TryGetValue(key, out f)) return f;
                f = Make_Fluid(key);
                if (f != null) Cache[key] = f;
                return f;
            }
        }

        private static PR_Fluid Make_Fluid(string key)
        {
            Component c;
            if (Pure.TryGetValue(key, out c))
            {
                double b = (c.Cp400 - c.Cp298) / (400.0 - 298.15);
                return new PR_Fluid(key, c.Tc, c.Pc, c.W, c.M, c.Cp298 - b * 298.15, b, c.Zra);
            }
            Blend bl;
            if (!Blends.TryGetValue(key, out bl)) return null;

            // Molar mass and ideal-gas cp (mass basis, mass-weighted) of the blend
            double invM = 0, cpa = 0, cpb = 0;
            double[] moles = new double[bl.Names.Length];
            for (int i = 0; i < bl.Names.Length; i++)
            {
                Component ci = Pure[bl.Names[i]];
                moles[i] = bl.W[i] / ci.M;
                invM += moles[i];
                double bi = (ci.Cp400 - ci.Cp298) / (400.0 - 298.15);
                cpa += bl.W[i] * (ci.Cp298 - bi * 298.15) / ci.M;
                cpb += bl.W[i] * bi / ci.M;
            }
            double M = 1.0 / invM;
            double tc = 0, pc = 0, w = 0, zra = 0;
            for (int i = 0; i < bl.Names.Length; i++)
            {
                Component ci = Pure[bl.Names[i]];
                double x = moles[i] * M;
                tc += x * ci.Tc; pc += x * ci.Pc; w += x * ci.W; zra += x * ci.Zra;
            }
            if (bl.Tc > 0) { tc = bl.Tc; pc = bl.Pc; w = bl.Omega; }
            return new PR_Fluid(key, tc, pc, w, M, cpa * M, cpb * M, zra);
        }

        /**********************************************************************/
        /*  Peng-Robinson fluid                                               */
        /**********************************************************************/
        private sealed class PR_Fluid
        {
            public sealed class Sat_Point
            {
                public double T, P, Dl, Dv, hl, hv, sl, sv;
            }

            public sealed class State_Point
            {
                public double T, P, D, h, s, q;
            }

            private const double R = 8.314462618;        // J/(mol K)
            private const double T_Ig = 273.15;          // ideal-gas integration base
            private const double P_Ig = 101325.0;
            private static readonly double Sqrt2 = Math.Sqrt(2.0);

            private readonly string Name;
            private readonly double Tc, Pc, Omega, M, CpA, CpB;
            private readonly double Ac, Bc, Kappa, Shift;    // a(Tc), b, kappa, Peneloux c [m3/mol]
            private readonly double TMin, TMax, THigh;
            private double PMin, PMax;                        // saturation pressure at TMin and TMax [Pa]
            private double H0, S0;                            // raw molar h, s of saturated liquid at 0 C

            public PR_Fluid(string name, double tc, double pcKPa, double omega, double m, double cpA, double cpB, double zra)
            {
                Name = name; Tc = tc; Pc = pcKPa * 1e3; Omega = omega; M = m; CpA = cpA; CpB = cpB;
                // Properties come from this generalized cubic equation, not from REFPROP's
                // multiparameter reference equations of state, so values differ from REFPROP. The
                // gap grows toward the critical point, and liquid density is fitted to Rackett
                // only at Tr 0.85 through Shift.
                Ac = 0.45723553 * R * R * Tc * Tc / Pc;
                Bc = 0.07779607 * R * Tc / Pc;
                Kappa = omega <= 0.49
                    ? 0.37464 + 1.54226 * omega - 0.26992 * omega * omega
                    : 0.379642 + 1.48503 * omega - 0.164423 * omega * omega + 0.016666 * omega * omega * omega;
                TMin = 0.35 * Tc;
                TMax = 0.999 * Tc;
                THigh = 3.0 * Tc;
                PMin = Sat_Pressure(TMin);
                PMax = Sat_Pressure(TMax);

                // Peneloux volume translation: the saturated liquid volume at Tr = 0.85 matches the Rackett equation.
                double zl, zv;
                double t85 = 0.85 * Tc, p85 = Sat_Pressure(t85);
                Roots_LV(t85, p85, out zl, out zv);
                double vRackett = R * Tc / Pc * Math.Pow(zra, 1.0 + Math.Pow(0.15, 2.0 / 7.0));
                Shift = zl * R * t85 / p85 - vRackett;

                double p0 = Sat_Pressure(273.15);
                Roots_LV(273.15, p0, out zl, out zv);
                H0 = H_Raw(273.15, p0, zl);
                S0 = S_Raw(273.15, p0, zl);
            }

            /*---------------- equation of state ----------------*/

            private void A_Of_T(double T, out double a, out double dadT)
            {
                double m = 1.0 + Kappa * (1.0 - Math.Sqrt(T / Tc));
                a = Ac * m * m;
                dadT = -Ac * Kappa * m / Math.Sqrt(T * Tc);
            }

            // Real roots Z > B of the PR cubic, ascending.
            private List<double> Roots(double T, double P)
            {
                double a, dadT;
                A_Of_T(T, out a, out dadT);
                double A = a * P / (R * R * T * T);
                double B = Bc * P / (R * T);
                double c2 = -(1.0 - B);
                double c1 = A - 3.0 * B * B - 2.0 * B;
                double c0 = -(A * B - B * B - B * B * B);

                var list = new List<double>(3);
                double p = c1 - c2 * c2 / 3.0;
                double q = 2.0 * c2 * c2 * c2 / 27.0 - c2 * c1 / 3.0 + c0;
                double disc = q * q / 4.0 + p * p * p / 27.0;
                if (disc > 0)
                {
                    double sq = Math.Sqrt(disc);
                    double u = Cbrt(-q / 2.0 + sq), v = Cbrt(-q / 2.0 - sq);
                    list.Add(u + v - c2 / 3.0);
                }
                else
                {
                    double r = Math.Sqrt(-p / 3.0);
                    double arg = r > 0 ? Math.Max(-1.0, Math.Min(1.0, -q / (2.0 * r * r * r))) : 0.0;
                    double phi = Math.Acos(arg);
                    for (int k = 0; k < 3; k++)
                        list.Add(2.0 * r * Math.Cos((phi - 2.0 * Math.PI * k) / 3.0) - c2 / 3.0);
                }
                var res = new List<double>(3);
                foreach (double z0 in list)
                {
                    double z = z0;
                    for (int it = 0; it < 4; it++)        // polish
                    {
                        double fz = ((z + c2) * z + c1) * z + c0;
                        double dz = (3.0 * z + 2.0 * c2) * z + c1;
                        if (dz == 0) break;
                        double step = fz / dz;
                        if (Math.Abs(step) > 0.1 * Math.Abs(z)) break;
                        z -= step;
                    }
                    if (z > B && !double.IsNaN(z)) res.Add(z);
                }
                res.Sort();
                return res;
            }

            private static double Cbrt(double x)
            {
                return x < 0 ? -Math.Pow(-x, 1.0 / 3.0) : Math.Pow(x, 1.0 / 3.0);
            }

            private double Log_Term(double Z, double B)
            {
                return Math.Log((Z + (1.0 + Sqrt2) * B) / (Z + (1.0 - Sqrt2) * B));
            }

            private double Ln_Phi(double T, double P, double Z)
            {
                double a, dadT;
                A_Of_T(T, out a, out dadT);
                double A = a * P / (R * R * T * T);
                double B = Bc * P / (R * T);
                return Z - 1.0 - Math.Log(Z - B) - A / (2.0 * Sqrt2 * B) * Log_Term(Z, B);
            }

            // Raw molar enthalpy [J/mol] and entropy [J/(mol K)]: ideal gas + departure, translated volume.
            private double H_Raw(double T, double P, double Z)
            {
                double a, dadT;
                A_Of_T(T, out a, out dadT);
                double B = Bc * P / (R * T);
                double hr = R * T * (Z - 1.0) + (T * dadT - a) / (2.0 * Sqrt2 * Bc) * Log_Term(Z, B);
                double hig = CpA * (T - T_Ig) + 0.5 * CpB * (T * T - T_Ig * T_Ig);
                return hig + hr - P * Shift;
            }

            private double S_Raw(double T, double P, double Z)
            {
                double a, dadT;
                A_Of_T(T, out a, out dadT);
                double B = Bc * P / (R * T);
                double sr = R * Math.Log(Z - B) + dadT / (2.0 * Sqrt2 * Bc) * Log_Term(Z, B);
                double sig = CpA * Math.Log(T / T_Ig) + CpB * (T - T_Ig) - R * Math.Log(P / P_Ig);
                return sig + sr;
            }

            private double Mass_H(double T, double P, double Z) { return (H_Raw(T, P, Z) - H0) / M + 200.0; }
            private double Mass_S(double T, double P, double Z) { return (S_Raw(T, P, Z) - S0) / M + 1.0; }
            private double Mass_D(double T, double P, double Z)
            {
                double v = Z * R * T / P - Shift;
                if (v < 0.05 * Bc) v = 0.05 * Bc;
                return M * 1e-3 / v;
            }

            /*---------------- saturation ----------------*/

            private bool Roots_LV(double T, double P, out double zl, out double zv)
            {
                List<double> r = Roots(T, P);
                zl = r.Count > 0 ? r[0] : double.NaN;
                zv = r.Count > 0 ? r[r.Count - 1] : double.NaN;
                return r.Count >= 2 && zv - zl > 1e-12;
            }

            private double P_Of_V(double T, double a, double v)
            {
                return R * T / (v - Bc) - a / (v * v + 2.0 * Bc * v - Bc * Bc);
            }

            // Saturation pressure [Pa] at T (clamped to TMin..TMax): equal fugacities of the two roots.
            private double Sat_Pressure(double T)
            {
                T = Math.Max(TMin, Math.Min(TMax, T));
                double a, dadT;
                A_Of_T(T, out a, out dadT);

                // Spinodals: sign changes of g(x) ~ -(dP/dv), x = v/b, on a log grid.
                double xl = double.NaN, xv = double.NaN;
                int n = 3000;
                double lx0 = Math.Log(1e-7), lx1 = Math.Log(1e9);
                double gPrev = 0, xPrev = 0;
                for (int i = 0; i <= n; i++)
                {
                    double x = 1.0 + Math.Exp(lx0 + (lx1 - lx0) * i / n);
                    double g = G_Spin(T, a, x);
                    if (i > 0)
                    {
                        if (double.IsNaN(xl) && gPrev > 0 && g <= 0) xl = Bisect_Spin(T, a, xPrev, x);
                        else if (!double.IsNaN(xl) && gPrev < 0 && g >= 0) { xv = Bisect_Spin(T, a, xPrev, x); break; }
                    }
                    gPrev = g; xPrev = x;
                }
                double pGuess = Pc * Math.Exp(5.373 * (1.0 + Omega) * (1.0 - Tc / T));
                if (double.IsNaN(xv)) return pGuess;   // no loop found (numerically at the critical point)

                double pLoSp = P_Of_V(T, a, xl * Bc), pHiSp = P_Of_V(T, a, xv * Bc);
                double lnHi = Math.Log(pHiSp) - 1e-9;
                double lnLo = pLoSp > 0 ? Math.Log(pLoSp) + 1e-9 : lnHi - 40.0;
                double lnP = Math.Log(pGuess);
                if (lnP <= lnLo || lnP >= lnHi) lnP = 0.5 * (lnLo + lnHi);

                for (int it = 0; it < 200; it++)
                {
                    double P = Math.Exp(lnP);
                    double zl, zv;
                    double f, dfdlnp;
                    if (Roots_LV(T, P, out zl, out zv))
                    {
                        f = Ln_Phi(T, P, zl) - Ln_Phi(T, P, zv);
                        dfdlnp = zl - zv;
                    }
                    else
                    {
                        // only one root: near a spinodal; a liquid-like root means P is too high
                        f = zl * R * T / P < 3.95 * Bc ? -1.0 : 1.0;
                        dfdlnp = 0;
                    }
                    if (f > 0) lnLo = lnP; else lnHi = lnP;
                    if (Math.Abs(f) < 1e-12 || lnHi - lnLo < 1e-14) break;
                    double next = dfdlnp < 0 ? lnP - f / dfdlnp : double.NaN;
                    if (double.IsNaN(next) || next <= lnLo || next >= lnHi) next = 0.5 * (lnLo + lnHi);
                    lnP = next;
                }
                return Math.Exp(lnP);
            }

            private double G_Spin(double T, double a, double x)
            {
                double w = x * x + 2.0 * x - 1.0;
                return R * T * Bc * w * w - 2.0 * a * (x + 1.0) * (x - 1.0) * (x - 1.0);
            }

            private double Bisect_Spin(double T, double a, double lo, double hi)
            {
                double glo = G_Spin(T, a, lo);
                for (int i = 0; i < 100; i++)
                {
                    double mid = 0.5 * (lo + hi);
                    double g = G_Spin(T, a, mid);
                    if ((g > 0) == (glo > 0)) { lo = mid; glo = g; } else hi = mid;
                }
                return 0.5 * (lo + hi);
            }

            public Sat_Point Sat_By_Temp(double T)
            {
                // Temperatures outside 0.35 Tc to 0.999 Tc are quietly clamped, and the saturation
                // state at the clamped temperature is returned. For example, R134A asked at 380 K
                // gives the state at 0.999 × 374.21 = 373.84 K, with t_vap showing 373.84. REFPROP
                // instead reports a saturation temperature above the critical point as an error.
                T = Math.Max(TMin, Math.Min(TMax, T));
                return Sat_At(T, Sat_Pressure(T));
            }

            private Sat_Point Sat_At(double T, double P)
            {
                double zl, zv;
                Roots_LV(T, P, out zl, out zv);
                var s = new Sat_Point();
                s.T = T; s.P = P;
                s.hl = Mass_H(T, P, zl); s.hv = Mass_H(T, P, zv);
                s.sl = Mass_S(T, P, zl); s.sv = Mass_S(T, P, zv);
                s.Dl = Mass_D(T, P, zl); s.Dv = Mass_D(T, P, zv);
                return s;
            }

            public Sat_Point Sat_By_Press(double P)
            {
                return Sat_By_Temp(Sat_Temperature(P));
            }

            // Saturation temperature at P [Pa], clamped to TMin..TMax; regula falsi on ln P vs 1/T.
            private double Sat_Temperature(double P)
            {
                // Pressures outside the saturation range clamp the same way, to TMin or TMax. So
                // Get_Sat_Prop_By_Press at or above the pressure at 0.999 Tc returns the state at
                // 0.999 Tc, where REFPROP would report the input as out of range.
                if (!(P > PMin)) return TMin;
                if (P >= PMax) return TMax;
                double lnP = Math.Log(P);
                double x0 = 1.0 / TMax, f0 = Math.Log(PMax) - lnP;   // f decreasing in x = 1/T
                double x1 = 1.0 / TMin, f1 = Math.Log(PMin) - lnP;
                int side = 0;
                double x = x0;
                for (int it = 0; it < 100; it++)
                {
                    x = (x0 * f1 - x1 * f0) / (f1 - f0);
                    double f = Math.Log(Sat_Pressure(1.0 / x)) - lnP;
                    if (Math.Abs(f) < 1e-11 || Math.Abs(x1 - x0) < 1e-15 * x) break;
                    if ((f > 0) == (f0 > 0))
                    {
                        x0 = x; f0 = f;
                        if (side == -1) f1 *= 0.5;
                        side = -1;
                    }
                    else
                    {
                        x1 = x; f1 = f;
                        if (side == 1) f0 *= 0.5;
                        side = 1;
                    }
                }
                return 1.0 / x;
            }

            /*---------------- state points ----------------*/

            // Phase: -1 = liquid root, +1 = vapour root, 0 = lowest Gibbs energy.
            private double Z_Of(double T, double P, int phase)
            {
                List<double> r = Roots(T, P);
                if (r.Count == 0) return 1.0;
                if (r.Count == 1 || phase < 0) return r[0];
                if (phase > 0) return r[r.Count - 1];
                double zl = r[0], zv = r[r.Count - 1];
                return Ln_Phi(T, P, zl) < Ln_Phi(T, P, zv) ? zl : zv;
            }

            private State_Point Point(double T, double P, int phase)
            {
                double z = Z_Of(T, P, phase);
                var s = new State_Point();
                s.T = T; s.P = P;
                s.h = Mass_H(T, P, z); s.s = Mass_S(T, P, z); s.D = Mass_D(T, P, z);
                s.q = z * R * T / P < 3.95 * Bc ? -1.0 : 2.0;   // single phase above the saturation range
                return s;
            }

            private static double Quality(double x, double xl, double xv)
            {
                double q = (x - xl) / (xv - xl);
                if (q >= 0 && q <= 1) q = x < xl + 0.5 * (xv - xl) ? -1e-9 : 1.0 + 1e-9; // off the line by rounding
                return q;
            }

            public State_Point State_By_TP(double T, double P)
            {
                // Temperatures above three times Tc are computed at 3 Tc, and t_sta reports the
                // lowered value. REFPROP never substitutes a different temperature for the one
                // given.
                T = Math.Min(T, THigh);
                if (!(P > PMin) || P >= PMax || T >= Tc)
                    return Point(T, P, 0);
                double ts = Sat_Temperature(P);
                Sat_Point sat = Sat_At(ts, Sat_Pressure(ts));
                State_Point s = Point(T, P, T < ts ? -1 : 1);
                s.q = Quality(s.h, sat.hl, sat.hv);
                return s;
            }

            // State from P and h (useEntropy = false) or P and s (useEntropy = true).
            public State_Point State_By_PX(double P, double x, bool useEntropy)
            {
                if (P >= PMax)
                    return Solve_T(P, x, useEntropy, TMin, THigh, 0);
                if (!(P > PMin))
                {
                    State_Point v = Solve_T(P, x, useEntropy, TMin, THigh, 1);
                    v.q = 2.0;
                    return v;
                }
                double ts = Sat_Temperature(P);
                Sat_Point sat = Sat_At(ts, Sat_Pressure(ts));
                double xl = useEntropy ? sat.sl : sat.hl;
                double xv = useEntropy ? sat.sv : sat.hv;
                State_Point s;
                if (x >= xl && x <= xv)
                {
                    double q = (x - xl) / (xv - xl);
                    s = new State_Point();
                    s.T = ts; s.P = P; s.q = q;
                    s.h = sat.hl + q * (sat.hv - sat.hl);
                    s.s = sat.sl + q * (sat.sv - sat.sl);
                    s.D = 1.0 / ((1.0 - q) / sat.Dl + q / sat.Dv);
                    return s;
                }
                if (x < xl) s = Solve_T(P, x, useEntropy, TMin, ts, -1);
                else s = Solve_T(P, x, useEntropy, ts, THigh, 1);
                s.q = Quality(useEntropy ? s.s : s.h, useEntropy ? sat.sl : sat.hl, useEntropy ? sat.sv : sat.hv);
                return s;
            }

            // Temperature on the isobar P where h (or s) equals target, between tLo and tHi (clamped there).
            private State_Point Solve_T(double P, double target, bool useEntropy, double tLo, double tHi, int phase)
            {
                Func<double, double> g = T =>
                {
                    double z = Z_Of(T, P, phase);
                    return (useEntropy ? Mass_S(T, P, z) : Mass_H(T, P, z)) - target;
                };
                double g0 = g(tLo), g1 = g(tHi);
                double T0 = tLo, T1 = tHi, Tx;
                if (!(g0 < 0)) Tx = tLo;
                else if (!(g1 > 0)) Tx = tHi;
                else
                {
                    int side = 0;
                    Tx = 0.5 * (T0 + T1);
                    for (int it = 0; it < 200; it++)
                    {
                        Tx = (T0 * g1 - T1 * g0) / (g1 - g0);
                        if (!(Tx > T0 && Tx < T1)) Tx = 0.5 * (T0 + T1);
                        double gx = g(Tx);
                        if (Math.Abs(gx) < 1e-10 || T1 - T0 < 1e-10) break;
                        if ((gx < 0) == (g0 < 0))
                        {
                            T0 = Tx; g0 = gx;
                            if (side == -1) g1 *= 0.5;
                            side = -1;
                        }
                        else
                        {
                            T1 = Tx; g1 = gx;
                            if (side == 1) g0 *= 0.5;
                            side = 1;
                        }
                    }
                }
                return Point(Tx, P, phase);
            }

            // Saturation state where h = hl + q (hv - hl); q = 0 gives the pressure whose saturated liquid has h.
            public State_Point State_By_HQ(double h, double q)
            {
                q = Math.Max(0.0, Math.Min(1.0, q));
                Func<double, Sat_Point> sat = T => Sat_By_Temp(T);
                Func<Sat_Point, double> g = s => s.hl + q * (s.hv - s.hl) - h;

                double T0 = TMin, T1 = TMax;
                Sat_Point s0 = sat(T0), s1 = sat(T1);
                double g0 = g(s0), g1 = g(s1);
                Sat_Point sx;
                if (!(g0 < 0)) sx = s0;
                else if (!(g1 > 0)) sx = s1;
                else
                {
                    int side = 0;
                    sx = s0;
                    for (int it = 0; it < 200; it++)
                    {
                        double Tx = (T0 * g1 - T1 * g0) / (g1 - g0);
                        if (!(Tx > T0 && Tx < T1)) Tx = 0.5 * (T0 + T1);
                        sx = sat(Tx);
                        double gx = g(sx);
                        if (Math.Abs(gx) < 1e-10 || T1 - T0 < 1e-10) break;
                        if ((gx < 0) == (g0 < 0))
                        {
                            T0 = Tx; g0 = gx;
                            if (side == -1) g1 *= 0.5;
                            side = -1;
                        }
                        else
                        {
                            T1 = Tx; g1 = gx;
                            if (side == 1) g0 *= 0.5;
                            side = 1;
                        }
                    }
                }
                var r = new State_Point();
                r.T = sx.T; r.P = sx.P; r.q = q;
                r.h = sx.hl + q * (sx.hv - sx.hl);
                r.s = sx.sl + q * (sx.sv - sx.sl);
                r.D = 1.0 / ((1.0 - q) / sx.Dl + q / sx.Dv);
                return r;
            }

            public override string ToString() { return Name; }
        }
    }
}
