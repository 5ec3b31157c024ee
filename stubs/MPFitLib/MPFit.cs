// Stand-in for MPFitLib (csmpfit, the C# port of MPFIT/MINPACK; outside library, not served): the members OBVIZA calls.
// MPFit.Solve is a Levenberg-Marquardt least-squares fit with a forward-difference Jacobian: it minimises the sum of
// squares of the residuals the callback writes into dy and updates xall in place.
using System;
using System.Collections.Generic;
using System.IO;

namespace MPFitLib
{
    /// <summary>User function: fill dy (length m) with the residuals for parameters p; return 0, or a negative value to stop.</summary>
    public delegate int mp_func(double[] p, double[] dy, IList<double>[] dvec, object prv);

    /// <summary>Constraints of one parameter.</summary>
    public class mp_par
    {
        public int @fixed;          // 1 = parameter held at its start value
        public int[] limited = new int[2];        // [0] lower bound on, [1] upper bound on
        public double[] limits = new double[2];   // the bounds
        public string parname;
        public double step;         // absolute step for the derivative (0 = automatic)
        public double relstep;      // relative step for the derivative (0 = automatic)
    }

    /// <summary>Fit settings; zero means the default.</summary>
    public class mp_config
    {
        public double ftol;     // relative chi-square change (default 1e-10)
        public double xtol;     // relative parameter change (default 1e-10)
        public double gtol;     // orthogonality of residuals and Jacobian (default 1e-10)
        public double epsfcn;   // relative error of the function values (default machine precision)
        public int maxiter;     // default 200
        public int maxfev;      // 0 = no limit
    }

    /// <summary>Fit results.</summary>
    public class mp_result
    {
        public double bestnorm;     // final chi-square
        public double orignorm;     // starting chi-square
        public int niter;
        public int nfev;
        public int status;
        public int npar;
        public int nfree;
        public int npegged;
        public int nfunc;
        public double[] resid;
        public double[] xerror;
        public double[] covar;

        public mp_result(int npar)
        {
            this.npar = npar;
            xerror = new double[npar];
            covar = new double[npar * npar];
        }
    }

    public static class MPFit
    {
        // Status codes, numbered as in MPFIT
        public const int MP_ERR_INPUT = 0;
        public const int MP_ERR_NAN = -16;
        public const int MP_ERR_FUNC = -17;
        public const int MP_ERR_NPOINTS = -18;
        public const int MP_ERR_NFREE = -19;
        public const int MP_ERR_INITBOUNDS = -21;
        public const int MP_ERR_DOF = -24;
        public const int MP_OK_CHI = 1;
        public const int MP_OK_PAR = 2;
        public const int MP_OK_BOTH = 3;
        public const int MP_OK_DIR = 4;
        public const int MP_MAXITER = 5;
        public const int MP_FTOL = 6;
        public const int MP_XTOL = 7;
        public const int MP_GTOL = 8;

        public static int Solve(mp_func f, int m, int npar, double[] xall, mp_par[] pars, mp_config config,
            object prv, ref mp_result result, TextWriter logger = null)
        {
            if (result == null) result = new mp_result(npar);
            result.npar = npar;
            result.niter = 0; result.nfev = 0; result.npegged = 0; result.nfunc = m;
            if (result.xerror == null || result.xerror.Length != npar) result.xerror = new double[npar];
            if (result.covar == null || result.covar.Length != npar * npar) result.covar = new double[npar * npar];
            Array.Clear(result.xerror, 0, npar);
            Array.Clear(result.covar, 0, npar * npar);

            int status = Fit(f, m, npar, xall, pars, config, prv, result, logger);
            result.status = status;
            return status;
        }

        private static int Fit(mp_func f, int m, int npar, double[] xall, mp_par[] pars, mp_config config,
            object prv, mp_result result, TextWriter logger)
        {
            if (f == null || xall == null || npar <= 0 || xall.Length < npar) return MP_ERR_INPUT;
            if (m <= 0) return MP_ERR_NPOINTS;

            double ftol = config != null && config.ftol > 0 ? config.ftol : 1e-10;
            double xtol = config != null && config.xtol > 0 ? config.xtol : 1e-10;
            double gtol = config != null && config.gtol > 0 ? config.gtol : 1e-10;
            double epsfcn = config != null && config.epsfcn > 0 ? config.epsfcn : 2.220446049250313e-16;
            int maxiter = config != null && config.maxiter > 0 ? config.maxiter : 200;
            int maxfev = config != null && config.maxfev > 0 ? config.maxfev : int.MaxValue;

            // Free parameters
            var free = new List<int>();
            for (int j = 0; j < npar; j++)
            {
                mp_par pj = Par(pars, j);
                if (pj != null && pj.@fixed != 0) continue;
                if (pj != null)
                {
                    if (pj.limited[0] != 0 && pj.limited[1] != 0 && pj.limits[0] > pj.limits[1]) return MP_ERR_INITBOUNDS;
                    if ((pj.limited[0] != 0 && xall[j] < pj.limits[0]) || (pj.limited[1] != 0 && xall[j] > pj.limits[1]))
                        return MP_ERR_INITBOUNDS;
                }
                free.Add(j);
            }
            int n = free.Count;
            result.nfree = n;
            if (n == 0) return MP_ERR_NFREE;
            if (m < n) return MP_ERR_DOF;

            double[] x = (double[])xall.Clone();
            double[] r = new double[m];
            int st = Eval(f, x, r, prv, result);
            if (st != 0) return st;
            double chi2 = SumSq(r);
            result.orignorm = chi2;
            result.bestnorm = chi2;

            double[,] J = new double[m, n];
            double[] diag = new double[n];
            double[] rNew = new double[m];
            double[] xNew = new double[npar];
            double lambda = 1e-3;
            int status = 0;

            while (status == 0)
            {
                if (result.niter >= maxiter) { status = MP_MAXITER; break; }
                result.niter++;

                st = Jacobian(f, x, r, J, free, pars, epsfcn, prv, result);
                if (st != 0) return st;

                // Column scaling (kept at its largest value, as MINPACK does) and gradient test
                double rnorm = Math.Sqrt(chi2);
                double gnorm = 0;
                for (int k = 0; k < n; k++)
                {
                    double cn = 0, dot = 0;
                    for (int i = 0; i < m; i++) { cn += J[i, k] * J[i, k]; dot += J[i, k] * r[i]; }
                    cn = Math.Sqrt(cn);
                    if (cn > diag[k]) diag[k] = cn;
                    if (diag[k] == 0) diag[k] = 1;
                    if (cn > 0 && rnorm > 0) gnorm = Math.Max(gnorm, Math.Abs(dot) / (cn * rnorm));
                }
                if (chi2 == 0) { status = MP_OK_CHI; break; }
                // MINPACK-based MPFIT also returns MP_GTOL when the gradient falls to machine
                // precision; this stub never returns MP_GTOL.
                if (gnorm <= gtol) { status = MP_OK_DIR; break; }

                // MINPACK and MPFIT bound each step by a trust-region radius and solve for the
                // Levenberg-Marquardt parameter from it; this stub sets lambda directly instead. A
                // step is kept when its actual reduction exceeds 1e-4 of the predicted one, and
                // lambda is divided by 3 when that ratio is above 0.75. On a rejected step lambda
                // is multiplied by 10, up to 1e30, where the fit ends with MP_XTOL.
                while (true)
                {
                    double[] dxs = Lm_Step(J, r, diag, lambda, m, n);
                    Array.Copy(x, xNew, npar);
                    for (int k = 0; k < n; k++)
                    {
                        int j = free[k];
                        // Each component is clamped to its own bounds on its own. MPFIT instead
                        // shortens the whole step to stay inside the limits and counts parameters
                        // pegged at a bound in npegged, which this stub always leaves 0.
                        xNew[j] = Clamp(x[j] + dxs[k] / diag[k], Par(pars, j));
                    }
                    double[] dx = new double[n];
                    double dnorm = 0, xnorm = 0;
                    for (int k = 0; k < n; k++)
                    {
                        dx[k] = xNew[free[k]] - x[free[k]];
                        dnorm += Sq(diag[k] * dx[k]);
                        xnorm += Sq(diag[k] * x[free[k]]);
                    }
                    dnorm = Math.Sqrt(dnorm); xnorm = Math.Sqrt(xnorm);

                    st = Eval(f, xNew, rNew, prv, result);
                    if (st != 0) return st;
                    double chi2New = SumSq(rNew);

                    // predicted reduction: |J dx|^2 + 2 lambda |D dx|^2, relative to chi2
                    double jdx = 0;
                    for (int i = 0; i < m; i++)
                    {
                        double t = 0;
                        for (int k = 0; k < n; k++) t += J[i, k] * dx[k];
                        jdx += t * t;
                    }
                    double prered = (jdx + 2.0 * lambda * dnorm * dnorm) / chi2;
                    double actred = double.IsNaN(chi2New) || double.IsInfinity(chi2New) ? -1.0 : 1.0 - chi2New / chi2;
                    double ratio = prered > 0 ? actred / prered : 0;

                    if (ratio > 1e-4)
                    {
                        Array.Copy(xNew, x, npar);
                        Array.Copy(rNew, r, m);
                        chi2 = chi2New;
                        lambda = ratio > 0.75 ? Math.Max(lambda / 3.0, 1e-15) : lambda;
                    }
                    else
                    {
                        lambda = Math.Min(lambda * 10.0, 1e30);
                    }
                    if (logger != null)
                        logger.WriteLine("Iter {0,4}  chi-sq = {1:E10}  lambda = {2:E3}  ratio = {3:F4}", result.niter, chi2, lambda, ratio);

                    bool fconv = Math.Abs(actred) <= ftol && prered <= ftol && 0.5 * ratio <= 1.0;
                    bool xconv = dnorm <= xtol * xnorm;
                    if (fconv && xconv) status = MP_OK_BOTH;
                    else if (fconv) status = MP_OK_CHI;
                    else if (xconv) status = MP_OK_PAR;
                    else if (chi2 == 0) status = MP_OK_CHI;
                    else if (result.nfev >= maxfev) status = MP_MAXITER;
                    else if (lambda >= 1e30) status = MP_XTOL;
                    else if (Math.Abs(actred) <= 2.2e-16 && prered <= 2.2e-16 && 0.5 * ratio <= 1.0) status = MP_FTOL;
                    if (status != 0 || ratio > 1e-4) break;
                }
            }

            Array.Copy(x, xall, npar);
            result.bestnorm = chi2;
            result.resid = (double[])r.Clone();

            // Parameter errors from the covariance (J^T J)^-1 at the solution
            if (Jacobian(f, x, r, J, free, pars, epsfcn, prv, result) == 0)
                Covariance(J, m, n, free, npar, result);
            return status;
        }

        private static mp_par Par(mp_par[] pars, int j)
        {
            return pars != null && j < pars.Length ? pars[j] : null;
        }

        private static double Clamp(double v, mp_par p)
        {
            if (p == null) return v;
            if (p.limited[0] != 0 && v < p.limits[0]) v = p.limits[0];
            if (p.limited[1] != 0 && v > p.limits[1]) v = p.limits[1];
            return v;
        }

        private static double Sq(double v) { return v * v; }

        private static double SumSq(double[] r)
        {
            double s = 0;
            foreach (double v in r) s += v * v;
            return s;
        }

        private static int Eval(mp_func f, double[] x, double[] r, object prv, mp_result result)
        {
            // dvec is always null. MPFIT can pass derivative arrays to parameters set up for
            // analytic or two-sided derivatives, but this stub's mp_par has no such setting and
            // differences every free parameter one-sidedly.
            int st = f(x, r, null, prv);
            result.nfev++;
            if (st < 0) return st;
            foreach (double v in r)
                if (double.IsNaN(v) || double.IsInfinity(v)) return MP_ERR_NAN;
            return 0;
        }

        // Forward differences (backward where an upper bound is in the way).
        private static int Jacobian(mp_func f, double[] x, double[] r, double[,] J, List<int> free, mp_par[] pars,
            double epsfcn, object prv, mp_result result)
        {
            int m = r.Length;
            double eps = Math.Sqrt(epsfcn);
            double[] xt = (double[])x.Clone();
            double[] rt = new double[m];
            for (int k = 0; k < free.Count; k++)
            {
                int j = free[k];
                mp_par p = Par(pars, j);
                double h = eps * Math.Abs(x[j]);
                if (p != null && p.step > 0) h = p.step;
                else if (p != null && p.relstep > 0 && x[j] != 0) h = p.relstep * Math.Abs(x[j]);
                if (h == 0) h = eps;
                if (p != null && p.limited[1] != 0 && x[j] + h > p.limits[1]) h = -h;
                xt[j] = x[j] + h;
                int st = Eval(f, xt, rt, prv, result);
                xt[j] = x[j];
                if (st != 0) return st;
                for (int i = 0; i < m; i++) J[i, k] = (rt[i] - r[i]) / h;
            }
            return 0;
        }

        // Scaled step: least squares of [J D^-1; sqrt(lambda) I] dxs = [-r; 0] by Householder QR; returns D dx.
        private static double[] Lm_Step(double[,] J, double[] r, double[] diag, double lambda, int m, int n)
        {
            int rows = m + n;
            double[,] A = new double[rows, n];
            double[] b = new double[rows];
            for (int i = 0; i < m; i++)
            {
                for (int k = 0; k < n; k++) A[i, k] = J[i, k] / diag[k];
                b[i] = -r[i];
            }
            double sl = Math.Sqrt(lambda);
            for (int k = 0; k < n; k++) A[m + k, k] = sl;
            return Qr_Solve(A, b, rows, n);
        }

        // Householder QR least squares; rank-deficient columns get a zero component.
        private static double[] Qr_Solve(double[,] A, double[] b, int rows, int n)
        {
            double[] rdiag = new double[n];
            for (int k = 0; k < n; k++)
            {
                double norm = 0;
                for (int i = k; i < rows; i++) norm += A[i, k] * A[i, k];
                norm = Math.Sqrt(norm);
                if (norm == 0) { rdiag[k] = 0; continue; }
                if (A[k, k] > 0) norm = -norm;
                for (int i = k; i < rows; i++) A[i, k] /= -norm;
                A[k, k] += 1.0;
                for (int j = k + 1; j < n; j++)
                {
                    double s = 0;
                    for (int i = k; i < rows; i++) s += A[i, k] * A[i, j];
                    s = -s / A[k, k];
                    for (int i = k; i < rows; i++) A[i, j] += s * A[i, k];
                }
                double sb = 0;
                for (int i = k; i < rows; i++) sb += A[i, k] * b[i];
                sb = -sb / A[k, k];
                for (int i = k; i < rows; i++) b[i] += sb * A[i, k];
                rdiag[k] = norm;
            }
            double rmax = 0;
            for (int k = 0; k < n; k++) rmax = Math.Max(rmax, Math.Abs(rdiag[k]));
            double[] x = new double[n];
            for (int k = n - 1; k >= 0; k--)
            {
                if (Math.Abs(rdiag[k]) <= 1e-14 * rmax) { x[k] = 0; continue; }
                double s = b[k];
                for (int j = k + 1; j < n; j++) s -= A[k, j] * x[j];
                x[k] = s / rdiag[k];
            }
            return x;
        }

        private static void Covariance(double[,] J, int m, int n, List<int> free, int npar, mp_result result)
        {
            // Normalise the columns, then covar = S^-1 (Js^T Js)^-1 S^-1 with (Js^T Js)^-1 from its QR factor R.
            double[] scale = new double[n];
            double[,] A = new double[m, n];
            for (int k = 0; k < n; k++)
            {
                double cn = 0;
                for (int i = 0; i < m; i++) cn += J[i, k] * J[i, k];
                scale[k] = cn > 0 ? Math.Sqrt(cn) : 1.0;
                for (int i = 0; i < m; i++) A[i, k] = J[i, k] / scale[k];
            }
            // Upper-triangular R by modified Gram-Schmidt
            double[,] R = new double[n, n];
            for (int k = 0; k < n; k++)
            {
                double nk = 0;
                for (int i = 0; i < m; i++) nk += A[i, k] * A[i, k];
                nk = Math.Sqrt(nk);
                R[k, k] = nk;
                if (nk <= 1e-12) continue;
                for (int i = 0; i < m; i++) A[i, k] /= nk;
                for (int j = k + 1; j < n; j++)
                {
                    double d = 0;
                    for (int i = 0; i < m; i++) d += A[i, k] * A[i, j];
                    R[k, j] = d;
                    for (int i = 0; i < m; i++) A[i, j] -= d * A[i, k];
                }
            }
            // Rinv (singular directions left at zero)
            double[,] Ri = new double[n, n];
            bool[] ok = new bool[n];
            for (int k = 0; k < n; k++) ok[k] = R[k, k] > 1e-12;
            for (int j = 0; j < n; j++)
            {
                if (!ok[j]) continue;
                Ri[j, j] = 1.0 / R[j, j];
                for (int i = j - 1; i >= 0; i--)
                {
                    if (!ok[i]) continue;
                    double s = 0;
                    for (int k = i + 1; k <= j; k++) s += R[i, k] * Ri[k, j];
                    Ri[i, j] = -s / R[i, i];
                }
            }
            for (int a = 0; a < n; a++)
                for (int c = 0; c < n; c++)
                {
                    double s = 0;
                    for (int k = Math.Max(a, c); k < n; k++) s += Ri[a, k] * Ri[c, k];
                    result.covar[free[a] * npar + free[c]] = s / (scale[a] * scale[c]);
                }
            for (int a = 0; a < n; a++)
            {
                double v = result.covar[free[a] * npar + free[a]];
                result.xerror[free[a]] = v > 0 ? Math.Sqrt(v) : 0;
            }
        }
    }
}
