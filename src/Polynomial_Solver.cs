/*
 * Builds a grid of te and tc values from the Global_Var limits, keeps the points that fall inside
 * the envelope, and runs Global_Var.Cal_Single_Condition on each one. It then converts the results
 * to metric or imperial units and fits a ten-coefficient cubic surface in te and tc to each
 * quantity using MPFit. The quantities are mass flow, capacity, current, power, volume flow and,
 * in EVI mode, injection pressure and mass. The properties must be set before DoSolve is called,
 * because they decide the superheat, subcooling, envelope and refrigerant of every point. DoSolve
 * writes the coefficients into arrays that the caller supplies.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;

namespace OBVIZA
{
    class Polynomial_Solver
    {
        private bool IsRemove = true;
        /// <summary>
        /// When true, DoSolve drops every tc point of a te row whose ReturnGas minus te is zero or
        /// below. When false, SuperHeat is used for that row instead.
        /// </summary>
        public bool ZeroSuperHeat
        {
            get { return IsRemove; }
            set { IsRemove = value; }
        }
        private bool IsEVIMode;
        /// <summary>
        /// When true, DoSolve also records and fits injection pressure and injection mass.
        /// Otherwise it zeroes those coefficient arrays.
        /// </summary>
        public bool EVIMode
        {
            get { return IsEVIMode; }
            set { IsEVIMode = value; }
        }
        private double SH;
        private double SC;
        private double RG;
        private Global_Var.Envelope_Data Envelope_Run;
        /// <summary>
        /// DoSolve passes this to Global_Var.Is_PtIn_Envelope with each (te, tc) pair, and a grid
        /// point enters the fit only if that check passes.
        /// </summary>
        public Global_Var.Envelope_Data Envelope
        {
            get { return Envelope_Run; }
            set { Envelope_Run = value; }
        }
        private string sRefName = "";
        /// <summary>
        /// Passed unchanged to Global_Var.Cal_Single_Condition for every grid point.
        /// </summary>
        public string RefName
        {
            get { return sRefName; }
            set { sRefName = value; }
        }
        public double SuperHeat
        {
            get { return SH; }
            set { SH = value; }
        }
        /// <summary>
        /// Applied unchanged as sc to every grid point.
        /// </summary>
        public double SubCooling
        {
            get { return SC; }
            set { SC = value; }
        }
        public double ReturnGas
        {
            get { return RG; }
            set { RG = value; }
        }
        private bool isConstSH;
        /// <summary>
        /// When true, every point uses SuperHeat. When false, the superheat is ReturnGas minus te,
        /// so it varies by row.
        /// </summary>
        public bool ConstSH
        {
            get { return isConstSH; }
            set { isConstSH = value; }
        }

        /// <summary>
        /// Carries the x and y inputs, the target z and the per-point divisor to LinFunc through
        /// MPFit's untyped argument. Each array must be at least as long as the residual count
        /// passed to Solve.
        /// </summary>
        public struct CustomUserVariable
        {
            public double[] X;
            public double[] Y;
            public double[] Z;
            public double[] Ez; // original error = 1.0, currently we used it as weight (1.0/input weight)
        }
        /// <summary>
        /// With these defaults and ConstSH false, a te of 10 gives a superheat of 18.3 - 10 = 8.3,
        /// and a te of 20 gives -1.7, which triggers the ZeroSuperHeat rule.
        /// </summary>
        public Polynomial_Solver()
        {
            SH = 11.0;
            SC = 0;
            RG = 18.3;
        }
        /// <summary>
        /// Residual callback for MPFit. It evaluates the full cubic in x and y, with terms ordered
        /// 1, x, y, x², xy, y², x³, x²y, xy², y³ against p[0..9], and stores (z - model) / ez per
        /// point. For example, with p[0]=1, p[1]=2 and the rest 0, x=3, z=10 and ez=1, the model
        /// gives 7 and dz gets 3.
        /// </summary>
        private int LinFunc(double[] p, double[] dz, IList<double>[] dvec, object vars)
        {
            CustomUserVariable cv = (CustomUserVariable)vars;

            double[] x = cv.X;
            double[] y = cv.Y;
            double[] z = cv.Z;
            double[] ez = cv.Ez;
            for (int i = 0; i < dz.Length; i++)
            {
                double curval = ( p[0] + p[1] * x[i] + p[2] * y[i] + p[3] * x[i] * x[i] + p[4] * x[i] * y[i] + p[5] * y[i] * y[i] + p[6] * x[i] * x[i] * x[i] + p[7] * y[i] * x[i] * x[i] + p[8] * x[i] * y[i] * y[i] + p[9] * y[i] * y[i] * y[i]);
                dz[i] = (z[i] - curval) / ez[i];
            }
            return 0;
        }
        /// <summary>
        /// Each coefficient array must hold at least ten elements, including pinjP and pinjM when
        /// EVI mode is off. Returns false without touching the arrays when fewer than ten grid
        /// points lie in the envelope. Otherwise it returns true, whatever the fits produce.
        /// </summary>
        public bool DoSolve(double[] pwr, double[] mass, double[] pv, double[] pa, double[] cap, double[] pinjP, double[] pinjM, bool IsMetric)
        {
            bool retOK = false;
            int totalTE = Convert.ToInt32(Math.Ceiling((Global_Var.MaxTe - Global_Var.MinTe) / Global_Var.Delta_Te));
            int totalTC = Convert.ToInt32(Math.Ceiling((Global_Var.MaxTc - Global_Var.MinTc) / Global_Var.Delta_Tc));
            int totalPts = 0;
            Global_Var.Condition_Pts curCondition = default(Global_Var.Condition_Pts);
            List<Global_Var.Condition_Pts> conditionPts = new List<Global_Var.Condition_Pts>();
            // te runs upward from MinTe and stops before MaxTe, and tc runs downward from MaxTc
            // and stops before MinTc, so neither upper nor lower limit is sampled. For example,
            // MinTe -10, MaxTe 10 and a step of 5 give te values -10, -5, 0 and 5.
            for (double i = Global_Var.MinTe; i < Global_Var.MaxTe; i += Global_Var.Delta_Te)
            {
                double sh;
                double sc;
                sh = 0.0;
                sc = 0.0;
                curCondition.te = i;
                for (double j = Global_Var.MaxTc; j > Global_Var.MinTc; j -= Global_Var.Delta_Tc)
                {
                    {
                        {
                            curCondition.tc = j;
                            if (!isConstSH)
                            {
                                // sh depends only on te, so when the break fires it skips the
                                // whole tc loop for this te, not just one point.
                                sh = RG - i;
                                if (sh <= 0)
                                {
                                    if (IsRemove)
                                        break;
                                    sh = SH;
                                }
                            }
                            else
                            {
                                sh = SH;
                            }
                            curCondition.sh = sh;
                            sc = SC;
                            curCondition.sc = sc;
                            if (Global_Var.Is_PtIn_Envelope(new XYZ(i, j), Envelope_Run))
                            {
                                conditionPts.Add(curCondition);
                                totalPts++;
                            }
                        }
                    }
                }
            }
            // Ten points matches the ten coefficients each fit solves for.
            if (totalPts >= 10)
            {
                retOK = true;
            }
            else
            {
                retOK = false;
                return retOK;
            }

            #region Calculate the results
            //Add curve fit parameters extraction
            Global_Var.Condition_Result out_result;
            out_result = default(Global_Var.Condition_Result);
            for (int k = 0; k < conditionPts.Count; k++)
            {
                double tc = conditionPts[k].tc;
                double te = conditionPts[k].te;
                double sc = conditionPts[k].sc;
                double sh = conditionPts[k].sh;
                // This overwrites the shared Global_Var setting for every later caller, not only
                // for this run.
                if (Global_Var.EVI_Press_Logic == 2)
                {
                    Global_Var.EVI_Press_Logic = 1;
                }

                Global_Var.Cal_Single_Condition(sRefName, te, tc, sh, sc, Global_Var.Inj_TD, Global_Var.Inj_SH, 0.0, IsEVIMode, out out_result);
                // The list element is read, updated and written back so that the stored point
                // carries its calculated results.
                curCondition = conditionPts[k];
                curCondition.power = out_result.power;
                // The mass flow is scaled by 3600, so 0.05 is stored as 180. The injection mass
                // below is scaled the same way.
                curCondition.massf = (out_result.massf) * 3600.0;
                curCondition.amps = out_result.amps;
                curCondition.cap_cool = out_result.cap_cool;
                curCondition.volf = (out_result.volf);
                if (IsEVIMode)
                {
                    curCondition.inj_p = out_result.p_evi;
                    curCondition.inj_m = out_result.mf_inj * 3600.0;
                }
                else
                {
                    curCondition.inj_p = 0;
                    curCondition.inj_m = 0;
                }
                conditionPts[k] = curCondition;
            }
            double[] giveX = new double[conditionPts.Count];
            double[] giveY = new double[conditionPts.Count];
            double[] giveZ = new double[conditionPts.Count];
            double[] giveZ1 = new double[conditionPts.Count];
            double[] giveZ2 = new double[conditionPts.Count];
            double[] giveZ3 = new double[conditionPts.Count];
            double[] giveZ4 = new double[conditionPts.Count];
            double[] giveZ5 = new double[conditionPts.Count];
            double[] giveZ6 = new double[conditionPts.Count];
            double[] giveZ7 = new double[conditionPts.Count];
            double[] weight = new double[conditionPts.Count];
            for (int k = 0; k < conditionPts.Count; k++)
            {
                giveZ1[k] = conditionPts[k].amps;
                giveZ2[k] = conditionPts[k].power;
                // Power and current are used as calculated in both unit systems. The other
                // quantities are converted only in the imperial branch, through the Global_Var
                // factors and the capacity divisor.
                if (IsMetric)
                {
                    giveX[k] = conditionPts[k].te - Global_Var.CtoK;
                    giveY[k] = conditionPts[k].tc - Global_Var.CtoK;
                    giveZ[k] = conditionPts[k].massf;
                    giveZ3[k] = conditionPts[k].cap_cool;
                    giveZ4[k] = conditionPts[k].volf;
                    giveZ5[k] = conditionPts[k].inj_p;
                    giveZ6[k] = conditionPts[k].inj_m;
                }
                else
                {
                    giveX[k] = Global_Var.K2F(conditionPts[k].te);
                    giveY[k] = Global_Var.K2F(conditionPts[k].tc);
                    giveZ[k] = conditionPts[k].massf / Global_Var.LBMtoKG;
                    giveZ3[k] = conditionPts[k].cap_cool / 0.2928104;
                    giveZ4[k] = (conditionPts[k].volf / Global_Var.FT3toM3) / 60;
                    giveZ5[k] = (conditionPts[k].inj_p / Global_Var.PSIAtoMPA);
                    giveZ6[k] = conditionPts[k].inj_m / Global_Var.LBMtoKG;
                }
                // All weights are 1.0, so LinFunc's residuals are plain differences.
                weight[k] = 1.0;
            }


            // This single result object is passed by ref to every Solve call below.
            var initP = new MPFitLib.mp_result(10);
            // Start values for the fits, which MPFit also overwrites with the fitted coefficients.
            // The power fit starts from zeros and the others from ones, with the constant terms
            // replaced below.
            for (int k = 0; k < 10; k++)
            {
                pwr[k] = 0.0;
                mass[k] = 1.0;
                pv[k] = 1.0;
                pa[k] = 1.0;
                cap[k] = 1.0;
                if (IsEVIMode)
                {
                    pinjP[k] = 1.0;
                    pinjM[k] = 1.0;
                }
                else
                {
                    pinjP[k] = 0.0;
                    pinjM[k] = 0.0;
                }
            }
            // Setting the constant term to the data average, in the same units as the fit targets,
            // starts each surface at the mean level. The injection fits keep a start of 1.0.
            if (IsMetric)
            {
                pwr[0] = (from t in conditionPts
                          select t.power).Average();
                mass[0] = (from t in conditionPts
                           select t.massf).Average();
                pv[0] = (from t in conditionPts
                         select t.volf).Average();
                pa[0] = (from t in conditionPts
                         select t.amps).Average();
                cap[0] = (from t in conditionPts
                          select t.cap_cool).Average();
            }
            else
            {
                pwr[0] = ((from t in conditionPts
                          select t.power).Average());
                mass[0] = ((from t in conditionPts
                           select t.massf).Average()) / Global_Var.LBMtoKG;
                pv[0] = ((from t in conditionPts
                         select t.volf).Average()) / Global_Var.FT3toM3 / 60;
                pa[0] = (from t in conditionPts
                         select t.amps).Average();
                cap[0] = ((from t in conditionPts
                          select t.cap_cool).Average()) / 0.2928104;
            }
            // All seven inputs share the same X, Y and weight arrays and differ only in their Z
            // target.
            CustomUserVariable cusVar = new CustomUserVariable();
            CustomUserVariable cusVar1 = new CustomUserVariable();
            CustomUserVariable cusVar2 = new CustomUserVariable();
            CustomUserVariable cusVar3 = new CustomUserVariable();
            CustomUserVariable cusVar4 = new CustomUserVariable();
            CustomUserVariable cusVar5 = new CustomUserVariable();
            CustomUserVariable cusVar6 = new CustomUserVariable();
            cusVar.X = giveX;
            cusVar.Y = giveY;
            cusVar.Z = giveZ;
            cusVar.Ez = weight;
            //row4, capcity
            cusVar1.X = giveX;
            cusVar1.Y = giveY;
            cusVar1.Z = giveZ3;
            cusVar1.Ez = weight;

            //row3, current
            cusVar2.X = giveX;
            cusVar2.Y = giveY;
            cusVar2.Z = giveZ1;
            cusVar2.Ez = weight;

            //row7, power
            cusVar3.X = giveX;
            cusVar3.Y = giveY;
            cusVar3.Z = giveZ2;
            cusVar3.Ez = weight;

            //row6, volf
            cusVar4.X = giveX;
            cusVar4.Y = giveY;
            cusVar4.Z = giveZ4;
            cusVar4.Ez = weight;

            //row9, inj pressure
            cusVar5.X = giveX;
            cusVar5.Y = giveY;
            cusVar5.Z = giveZ5;
            cusVar5.Ez = weight;

            //row10, inj mass
            cusVar6.X = giveX;
            cusVar6.Y = giveY;
            cusVar6.Z = giveZ6;
            cusVar6.Ez = weight;

            // Each call fits one coefficient array in place against its own target, using all grid
            // points as residuals.
            var result = MPFitLib.MPFit.Solve(LinFunc, conditionPts.Count, 10, mass,
                (MPFitLib.mp_par[])null,
                (MPFitLib.mp_config)null,
                cusVar,
                ref initP,
                (TextWriter)null);

            var result1 = MPFitLib.MPFit.Solve(LinFunc, conditionPts.Count, 10, cap,
                (MPFitLib.mp_par[])null,
                (MPFitLib.mp_config)null,
                cusVar1,
                ref initP,
                (TextWriter)null);

            var result2 = MPFitLib.MPFit.Solve(LinFunc, conditionPts.Count, 10, pa,
                (MPFitLib.mp_par[])null,
                (MPFitLib.mp_config)null,
                cusVar2,
                ref initP,
                (TextWriter)null);
            var result3 = MPFitLib.MPFit.Solve(LinFunc, conditionPts.Count, 10, pwr,
                (MPFitLib.mp_par[])null,
                (MPFitLib.mp_config)null,
                cusVar3,
                ref initP,
                (TextWriter)null);
            var result4 = MPFitLib.MPFit.Solve(LinFunc, conditionPts.Count, 10, pv,
                (MPFitLib.mp_par[])null,
                (MPFitLib.mp_config)null,
                cusVar4,
                ref initP,
                (TextWriter)null);
            // The injection fits run only in EVI mode. Otherwise pinjP and pinjM keep the zeros
            // set above.
            if (IsEVIMode)
            {
                var result5 = MPFitLib.MPFit.Solve(LinFunc, conditionPts.Count, 10, pinjP,
                    (MPFitLib.mp_par[])null,
                    (MPFitLib.mp_config)null,
                    cusVar5,
                    ref initP,
                    (TextWriter)null);
                var result6 = MPFitLib.MPFit.Solve(LinFunc, conditionPts.Count, 10, pinjM,
                    (MPFitLib.mp_par[])null,
                    (MPFitLib.mp_config)null,
                    cusVar6,
                    ref initP,
                    (TextWriter)null);
            }
            #endregion
            return retOK;
        }
    }
}
