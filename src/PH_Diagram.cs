/*
 * Builds and draws a log(p)-h chart for one refrigerant. Load_Refrigerant asks CRefProp for
 * saturation and single-phase states, turns them into curves of pressure in bar against enthalpy,
 * and caches them per refrigerant name. Drawing maps the curves through a world window (h against
 * log10 p) into a pixel plot rectangle. The host sets PicDiagram and wires the mouse, key and
 * resize handlers, which share ViewWin and invalidate the picture. H_Max above zero marks a loaded
 * chart, and the handlers return early until then.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using REFPROP;

namespace OBVIZA
{
    // 压焓图（log(p)-h）：饱和线、等温线、等容线、等熵线、等干度线，工作循环与补气循环；
    // 滚轮缩放、左键拖动平移、光标处状态、编辑（选中/删除曲线）、保存图片
    public class PH_Diagram
    {
        /// <summary>
        /// Draw_Cycle reads DataP and DataH and rewrites DataX and DataY with pixel positions on
        /// every draw.
        /// </summary>
        public PH_Curve WorkCycle = New_Curve();       // 工作循环
        public PH_Curve InjCycle = New_Curve();        // 补气循环
        public List<Label> NorLabels = new List<Label>();
        public List<Label> InjLabels = new List<Label>();
        public List<PH_Curve> Curves = new List<PH_Curve>();   // ID: 0 饱和线, 1 等温线, 2 等容线, 3 等熵线, 4 等干度线
        public PictureBox PicDiagram { set; get; }
        public bool EditMode { get; set; }

        /// <summary>
        /// Set to FullWin.Right when curves exist; zero means nothing is loaded.
        /// </summary>
        public double H_Max = 0;
        /// <summary>
        /// Written only by Update_Cursor_State and left public so callers can read the state under
        /// the mouse.
        /// </summary>
        public double curH, curP, curQ, curS, curV, curT, curD;

        public string RefName = "";
        public string CycleRef = "";                   // 工作循环所属的冷媒
        public double T_Crit;                          // K
        /// <summary>
        /// Indexed by curve ID for entries 0 to 4; entry 5 governs every label, including the Label
        /// controls.
        /// </summary>
        public bool[] Visibility = { true, true, true, true, true, true };  // 饱和线, 等温线, 等容线, 等熵线, 干度线, 标签

        /// <summary>
        /// FullWin is the extent found by Compute_Curves and restored by Reset_Window; ViewWin is
        /// what zoom and pan currently show.
        /// </summary>
        private Real_Rectangle FullWin, ViewWin;       // 世界窗口: 横轴 h (kJ/kg), 纵轴 log10(p/bar)
        private Rectangle PlotRect;                    // 绘图区（像素）
        private int PicWidth = 800, PicHeight = 600;
        private Common.ModelType LastMode = Common.ModelType.IsDormevo;
        private bool Dragging;
        private Point DragStart;
        private Real_Rectangle DragWin;
        /// <summary>
        /// Only densities below 90% of the mean critical-point density get a constant-density line.
        /// </summary>
        private static readonly double[] Densities = { 0.5, 1, 2, 5, 10, 20, 50, 100, 200, 400 };
        /// <summary>
        /// Holds the curve list, full window and critical temperature per refrigerant name, so
        /// returning to a loaded refrigerant skips the CRefProp work.
        /// </summary>
        private readonly Dictionary<string, Tuple<List<PH_Curve>, Real_Rectangle, double>> Cache = new Dictionary<string, Tuple<List<PH_Curve>, Real_Rectangle, double>>();

        public static PH_Curve New_Curve()
        {
            // All lists start empty and non-null, so Add_Point and the drawing code can append and
            // count without null checks.
            PH_Curve c = new PH_Curve { DataP = new List<double>(), DataH = new List<double>(), DataLabels = new List<string>() };
            c.DataDescriptions = new List<string>(); c.DataX = new List<int>(); c.DataY = new List<int>();
            c.visLabel = true; c.LabelText = "";
            return c;
        }

        private static PH_Curve New_Curve(int id, string name, string label, Color color)
        {
            PH_Curve c = New_Curve();
            c.ID = id; c.CurveName = name; c.LabelText = label; c.DrawColor = color; c.DrawWidth = 1;
            return c;
        }

        #region 载入冷媒、计算曲线

        // 载入冷媒：计算（或取缓存的）全部曲线（DataP: bar, DataH: kJ/kg），并复位视窗
        public void Load_Refrigerant(string refName)
        {
            // Clearing first means an empty name or a failed computation leaves the unloaded state
            // with H_Max 0.
            Curves.Clear();
            H_Max = 0;
            RefName = refName ?? "";
            if (RefName.Length == 0) return;
            Tuple<List<PH_Curve>, Real_Rectangle, double> cached;
            if (!Cache.TryGetValue(RefName, out cached))
            {
                Compute_Curves();
                cached = Tuple.Create(new List<PH_Curve>(Curves), FullWin, T_Crit);
                // A computation yielding no curves is not cached, so the next load tries again.
                if (Curves.Count > 0) Cache[RefName] = cached;
            }
            // The working list is a copy, so Delete_Selected_Curve removes curves only here;
            // loading the same name again from the cache brings them back.
            Curves = new List<PH_Curve>(cached.Item1);
            FullWin = ViewWin = cached.Item2;
            T_Crit = cached.Item3;
            H_Max = Curves.Count > 0 ? FullWin.Right : 0;
            // Visibility is reread from its file on each load, which also reapplies the label flag
            // to the fresh curves.
            Load_PH_Visibility();
        }

        private void Compute_Curves()
        {
            const double tMin = 223.15;                         // -50 °C
            T_Crit = Find_Crit_Temp(tMin);
            // Without a critical temperature above -50 °C, Curves stays empty and Load_Refrigerant
            // reports nothing loaded.
            if (T_Crit <= tMin) return;

            // 饱和线（靠近临界点加密）
            int n = 60;
            var pS = new double[n]; var hL = new double[n]; var hV = new double[n];
            var dL = new double[n]; var dV = new double[n]; var sV = new double[n];
            for (int i = 0; i < n; i++)
            {
                double u = (double)i / (n - 1);
                // Temperatures run from tMin at u=0 to T_Crit-0.3 at u=1 with a (1-u)² weight, so
                // points crowd near the critical point: the first step covers about 1/30 of the
                // span, the last only 1/3481.
                CRefProp.Get_Sat_Prop_By_Temp(RefName, T_Crit - 0.3 - (T_Crit - 0.3 - tMin) * (1 - u) * (1 - u));
                // CRefProp pressures are divided by 100 to give the bar values stored in DataP.
                pS[i] = CRefProp.P_Vap / 100; hL[i] = CRefProp.h_Liq; hV[i] = CRefProp.h_Vap;
                dL[i] = CRefProp.D_Liq; dV[i] = CRefProp.D_Vap; sV[i] = CRefProp.s_vap;
            }
            // The pressure of the warmest saturation point, 0.3 K below T_Crit, serves as the
            // critical pressure.
            double pCrit = pS[n - 1];
            // pMin is 60% of the coldest saturation pressure rounded down to 1, 2 or 5 times a
            // power of ten; hMin is 20 below the coldest liquid enthalpy, floored to a multiple of
            // 50.
            double pMin = Nice_Floor(pS[0] * 0.6), pMax = pCrit * 2.0;
            double hMin = Math.Floor((hL[0] - 20) / 50) * 50;
            CRefProp.Get_State_Prop_By_TP(RefName, T_Crit + 100, pMin * 100);
            // Enthalpy 100 K above T_Crit at pMin, rounded up to a multiple of 50; a non-positive
            // result falls back to 1.6 times the warmest vapor enthalpy.
            double hMax = Math.Ceiling((CRefProp.h_sta > 0 ? CRefProp.h_sta : hV[n - 1] * 1.6) / 50) * 50;

            PH_Curve dome = New_Curve(0, "Saturation", "", Color.Black);
            dome.DrawWidth = 2;
            for (int i = 0; i < n; i++) Add_Point(dome, pS[i], hL[i]);
            // Liquid branch upward, then vapor branch downward, so the dome draws as one polyline
            // over the top.
            for (int i = n - 1; i >= 0; i--) Add_Point(dome, pS[i], hV[i]);
            Curves.Add(dome);

            // 压力网格（对数分布）；每一压力层记录 (h, s, v) 供等熵线、等容线插值（两相区内 s、v 与 h 成线性）
            int m = 36;
            var pGrid = new double[m];
            var rows = new List<double[]>[m];
            for (int k = 0; k < m; k++)
            {
                // Geometric spacing: pGrid[0] = pMin, pGrid[35] = pMax, each step multiplying by
                // the same ratio, so rows are even on the log axis.
                pGrid[k] = pMin * Math.Pow(pMax / pMin, (double)k / (m - 1));
                rows[k] = new List<double[]>();
                // Rows at or above pCrit get no saturation pair and collect only isotherm states.
                if (pGrid[k] >= pCrit) continue;
                CRefProp.Get_Sat_Prop_By_Press(RefName, pGrid[k] * 100);
                // Each entry is (h, s, v) with v = 1/density.
                rows[k].Add(new[] { CRefProp.h_Liq, CRefProp.s_liq, 1 / CRefProp.D_Liq });
                rows[k].Add(new[] { CRefProp.h_Vap, CRefProp.s_vap, 1 / CRefProp.D_Vap });
            }

            // 等温线：液相段、饱和段（水平）、汽相段
            for (double tc = -40; tc <= T_Crit - Global_Var.CtoK + 80; tc += 10)
            {
                // Isotherms run every 10 °C from -40 °C to 80 K above the critical temperature.
                double T = tc + Global_Var.CtoK, psat = 0, hl = 0, hv = 0, pLab;
                PH_Curve c = New_Curve(1, "T=" + tc, tc.ToString("0") + "°C", Color.FromArgb(200, 60, 60));
                // Below the critical point the isotherm has a flat saturation segment and its
                // label sits at half the saturation pressure; above it the label pressure falls
                // 15% per 10 K.
                if (T < T_Crit - 0.3)
                {
                    CRefProp.Get_Sat_Prop_By_Temp(RefName, T);
                    psat = CRefProp.P_Vap / 100; hl = CRefProp.h_Liq; hv = CRefProp.h_Vap;
                    pLab = psat * 0.5;
                }
                else pLab = pCrit * 0.5 * Math.Pow(0.85, (T - T_Crit) / 10);
                int vapStart = 0;
                // Walks the grid from high to low pressure, liquid states first; the extra k = -1
                // pass adds the flat segment when psat lies below every grid pressure.
                for (int k = m - 1; k >= -1; k--)
                {
                    if (psat > 0 && (k < 0 || pGrid[k] < psat))
                    {
                        Add_Point(c, psat, hl); Add_Point(c, psat, hv);
                        // vapStart marks the first vapor point for label placement; psat = 0
                        // prevents a second insertion.
                        vapStart = c.DataP.Count; psat = 0;
                    }
                    // Grid points within 0.2% of psat are skipped as lying on the phase boundary;
                    // once psat is 0 the 1e-9 divisor makes the ratio huge, so nothing more is
                    // skipped.
                    if (k < 0 || Math.Abs(pGrid[k] / (psat > 0 ? psat : 1e-9) - 1) < 0.002) continue;
                    CRefProp.Get_State_Prop_By_TP(RefName, T, pGrid[k] * 100);
                    // States without positive temperature and density are dropped.
                    if (CRefProp.t_sta <= 0 || CRefProp.D_sta <= 0) continue;
                    Add_Point(c, pGrid[k], CRefProp.h_sta);
                    // Each isotherm state also enters its pressure row, filling the tables used by
                    // Iso_Line.
                    rows[k].Add(new[] { CRefProp.h_sta, CRefProp.s_sta, 1 / CRefProp.D_sta });
                }
                Set_Label_Loc(ref c, pLab, vapStart);
                Add_Curve(c);
            }
            // Sorting each row by h lets Iso_Line interpolate between neighbouring enthalpies.
            foreach (var row in rows) row.Sort((a, b) => a[0].CompareTo(b[0]));

            // 等容线（等密度线，汽相侧）
            double dCrit = (dL[n - 1] + dV[n - 1]) / 2;
            foreach (double d in Densities)
                if (d < dCrit * 0.9)
                    Add_Curve(Iso_Line(New_Curve(2, "D=" + d, "ρ=" + d, Color.FromArgb(40, 140, 40)), pGrid, rows, 2, 1 / d));

            // 等熵线
            double s0 = Math.Floor(sV[n - 1] * 10) / 10, s1 = sV[0] + 0.6;
            // Isentropes in 0.1 steps from the warmest vapor entropy floored to one decimal up to
            // 0.6 above the coldest vapor entropy.
            for (int i = 0; s0 + i * 0.1 <= s1; i++)
            {
                double s = s0 + i * 0.1;
                PH_Curve c = Iso_Line(New_Curve(3, "S=" + s.ToString("0.00"), "s=" + s.ToString("0.00"), Color.FromArgb(150, 60, 200)), pGrid, rows, 1, s);
                Set_Label_Loc(ref c, pMin * (i % 2 == 0 ? 2 : 4), 0);   // 标签交错放在两个低压处
                Add_Curve(c);
            }

            // 等干度线
            for (int q = 1; q <= 9; q++)
            {
                PH_Curve c = New_Curve(4, "X=" + q / 10.0, "x=" + (q / 10.0).ToString("0.0"), Color.FromArgb(90, 90, 200));
                // Enthalpy at quality x is hL + x(hV - hL): x = 0.3, hL 200, hV 400 gives 260.
                for (int i = 0; i < n; i++) Add_Point(c, pS[i], hL[i] + q / 10.0 * (hV[i] - hL[i]));
                // The label goes on point n/6 = 10, on the cold side of the line.
                c.LabelLoc = new XYZ(c.DataH[n / 6], c.DataP[n / 6]);
                Add_Curve(c);
            }
            FullWin = Make_Rect(hMin, hMax, Math.Log10(pMin), Math.Log10(pMax));
        }

        // 逐步升温直到饱和计算失败（无结果、温度被截断或汽化潜热趋近于零），再二分求临界温度
        private double Find_Crit_Temp(double tMin)
        {
            double lo = tMin, hi = 0;
            // Steps of 5 K up to 700 K; lo ends on the last passing temperature, hi on the first
            // failing one.
            for (double T = tMin; T < 700 && hi == 0; T += 5)
                if (Sat_Ok(T)) lo = T; else hi = T;
            // Returns 0 when nothing fails below 700 K or tMin itself fails.
            if (hi == 0 || !Sat_Ok(lo)) return 0;
            // Thirty halvings narrow the 5 K bracket to about 5e-9 K, with lo always a passing
            // temperature.
            for (int i = 0; i < 30; i++)
                if (Sat_Ok((lo + hi) / 2)) lo = (lo + hi) / 2; else hi = (lo + hi) / 2;
            return lo;
        }

        private bool Sat_Ok(double T)
        {
            CRefProp.Get_Sat_Prop_By_Temp(RefName, T);
            // Passing needs positive pressure, a returned temperature within 0.01 K of the
            // request, and a latent heat above 1.
            return CRefProp.P_Vap > 0 && Math.Abs(CRefProp.t_vap - T) < 0.01 && CRefProp.h_Vap - CRefProp.h_Liq > 1.0;
        }

        // 在各压力层的 (h, s, v) 序列中线性插值出 s 或 v 等于 target 的 h
        private static PH_Curve Iso_Line(PH_Curve c, double[] pGrid, List<double[]>[] rows, int idx, double target)
        {
            for (int k = 0; k < pGrid.Length; k++)
                for (int j = 1; j < rows[k].Count; j++)
                {
                    double[] a = rows[k][j - 1], b = rows[k][j];
                    // Skips pairs on the same side of target and equal pairs, which would divide
                    // by zero.
                    if ((a[idx] - target) * (b[idx] - target) > 0 || a[idx] == b[idx]) continue;
                    // Example: a = (h 400, s 1.70), b = (h 420, s 1.80), target 1.75 gives h 410;
                    // the break keeps only the first crossing per row.
                    Add_Point(c, pGrid[k], a[0] + (target - a[idx]) / (b[idx] - a[idx]) * (b[0] - a[0]));
                    break;
                }
            return c;
        }

        // 标签位置：从 start 起压力最接近 pLab 的点
        private static void Set_Label_Loc(ref PH_Curve c, double pLab, int start)
        {
            double best = double.MaxValue;
            for (int i = start; i < c.DataP.Count; i++)
            {
                // |ln(p/pLab)| makes twice and half pLab equally far.
                double d = Math.Abs(Math.Log(c.DataP[i] / pLab));
                if (d < best) { best = d; c.LabelLoc = new XYZ(c.DataH[i], c.DataP[i]); }
            }
        }

        private static void Add_Point(PH_Curve c, double p, double h)
        {
            // Non-positive pressures would break the log axis and non-finite enthalpies the
            // drawing, so both are dropped.
            if (p > 0 && !double.IsNaN(h) && !double.IsInfinity(h)) { c.DataP.Add(p); c.DataH.Add(h); }
        }

        /// <summary>
        /// DrawLines needs at least two points, so shorter curves are discarded.
        /// </summary>
        private void Add_Curve(PH_Curve c) { if (c.DataP.Count >= 2) Curves.Add(c); }

        private static double Nice_Floor(double v)
        {
            double e = Math.Pow(10, Math.Floor(Math.Log10(v)));
            double m = v / e;
            // Example: 37 gives e = 10, m = 3.7 and result 20; 0.8 gives 0.5.
            return (m >= 5 ? 5 : m >= 2 ? 2 : 1) * e;
        }

        private static Real_Rectangle Make_Rect(double left, double right, double bottom, double top)
        {
            return new Real_Rectangle { Left = left, Right = right, Bottom = bottom, Top = top, Width = right - left, Height = top - bottom };
        }

        #endregion

        #region 坐标变换

        public void Update_PH_Transform(PictureBox pic)
        {
            if (pic != null)
            {
                PicWidth = Math.Max(pic.ClientSize.Width, 100);
                PicHeight = Math.Max(pic.ClientSize.Height, 80);
            }
            // Margins of 62 px left, 30 top, 20 right and 42 bottom hold tick labels and captions;
            // the minimum 100×80 picture leaves an 18×8 plot.
            PlotRect = new Rectangle(62, 30, PicWidth - 62 - 20, PicHeight - 30 - 42);
        }

        private float To_X(double h) { return Clamp(PlotRect.Left + (h - ViewWin.Left) / ViewWin.Width * PlotRect.Width); }
        /// <summary>
        /// y grows upward with log10 p; Clamp caps results at ±1e5 px so points far outside a deep
        /// zoom stay bounded.
        /// </summary>
        private float To_Y(double p) { return Clamp(PlotRect.Bottom - (Math.Log10(p) - ViewWin.Bottom) / ViewWin.Height * PlotRect.Height); }
        private static float Clamp(double v) { return (float)Math.Max(-1e5, Math.Min(1e5, v)); }

        private double X_To_H(double x) { return ViewWin.Left + (x - PlotRect.Left) / PlotRect.Width * ViewWin.Width; }
        /// <summary>
        /// Returns log10 p, so callers raise 10 to it for bar.
        /// </summary>
        private double Y_To_LogP(double y) { return ViewWin.Bottom + (PlotRect.Bottom - y) / PlotRect.Height * ViewWin.Height; }

        private PointF[] To_Points(PH_Curve c)
        {
            PointF[] pts = new PointF[c.DataP.Count];
            for (int i = 0; i < pts.Length; i++) pts[i] = new PointF(To_X(c.DataH[i]), To_Y(c.DataP[i]));
            return pts;
        }

        #endregion

        #region 绘制

        public void Draw_PH_Diagram(Graphics g, Common.ModelType mode)
        {
            LastMode = mode;
            // Builds the plot rectangle on the first draw if Update_PH_Transform has not run.
            if (PlotRect.Width <= 0) Update_PH_Transform(PicDiagram);
            g.Clear(Color.White);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            using (Font font = new Font(FontFamily.GenericSansSerif, 8f))
            using (Font bold = new Font(FontFamily.GenericSansSerif, 9f, FontStyle.Bold))
            {
                if (H_Max <= 0 || PlotRect.Width <= 0 || PlotRect.Height <= 0)
                {
                    g.DrawString("log(p)-h: no refrigerant loaded", bold, Brushes.Gray, 10, 10);
                    // Cycle pixel lists are cleared so they keep no positions from an earlier
                    // draw.
                    WorkCycle.DataX.Clear(); WorkCycle.DataY.Clear(); InjCycle.DataX.Clear(); InjCycle.DataY.Clear();
                    return;
                }
                Draw_Grid(g, font);
                // Curves and cycles are clipped to the plot; grid labels outside it were drawn
                // before.
                g.SetClip(PlotRect);
                foreach (PH_Curve c in Curves)
                {
                    if (!Visibility[c.ID]) continue;
                    PointF[] pts = To_Points(c);
                    // A selected curve draws 3 px wide in orange-red whatever its own color.
                    using (Pen pen = new Pen(c.IsCurveSelect ? Color.OrangeRed : c.DrawColor, c.IsCurveSelect ? 3 : Math.Max(c.DrawWidth, 1)))
                    {
                        if (c.ID == 4) pen.DashStyle = DashStyle.Dash;
                        g.DrawLines(pen, pts);
                    }
                    if (c.visLabel && Visibility[5] && c.LabelText.Length > 0) Draw_Curve_Label(g, font, c, pts);
                }
                Draw_Cycle(g, font, ref WorkCycle, Color.Red);
                Draw_Cycle(g, font, ref InjCycle, Color.Blue);
                // Cycle Label controls show only when that cycle drew points.
                foreach (Label l in NorLabels) l.Visible = Visibility[5] && WorkCycle.DataX.Count > 0;
                foreach (Label l in InjLabels) l.Visible = Visibility[5] && InjCycle.DataX.Count > 0;
                g.ResetClip();
                g.DrawRectangle(Pens.Black, PlotRect);
                string caption = RefName + "   log(p)-h   [" + (mode == Common.ModelType.IsGarnedor ? "Garnedor" : "Dormevo") + "]";
                if (!string.IsNullOrEmpty(WorkCycle.LabelText) && WorkCycle.DataX.Count > 0) caption += "   " + WorkCycle.LabelText;
                g.DrawString(caption, bold, Brushes.Black, PlotRect.Left, 8);
            }
        }

        private void Draw_Curve_Label(Graphics g, Font font, PH_Curve c, PointF[] pts)
        {
            // 标签放在曲线在视窗内可见部分的中点
            if (c.LabelLoc.Y > 0)
            {
                // LabelLoc.Y holds a pressure, so a positive value means a location was set; it is
                // used only inside the plot.
                PointF p = new PointF(To_X(c.LabelLoc.X), To_Y(c.LabelLoc.Y));
                if (PlotRect.Contains(Point.Round(p))) { Draw_Label_At(g, font, c, p); return; }
            }
            int first = -1, last = -1;
            for (int i = 0; i < pts.Length; i++)
                if (PlotRect.Contains(Point.Round(pts[i]))) { if (first < 0) first = i; last = i; }
            if (first < 0) return;
            // Otherwise the label goes on the middle index between the first and last visible
            // points, e.g. points 4 to 12 visible give point 8.
            Draw_Label_At(g, font, c, pts[(first + last) / 2]);
        }

        private void Draw_Label_At(Graphics g, Font font, PH_Curve c, PointF p)
        {
            SizeF sz = g.MeasureString(c.LabelText, font);
            RectangleF r = new RectangleF(p.X - sz.Width / 2, p.Y - sz.Height / 2, sz.Width, sz.Height);
            // The white box hides the line under the centered label.
            g.FillRectangle(Brushes.White, r);
            using (Brush b = new SolidBrush(c.IsCurveSelect ? Color.OrangeRed : c.DrawColor))
                g.DrawString(c.LabelText, font, b, r.Location);
        }

        private void Draw_Cycle(Graphics g, Font font, ref PH_Curve c, Color color)
        {
            c.DataX.Clear(); c.DataY.Clear();
            // A cycle of another refrigerant is not drawn, and unequal DataP and DataH lengths use
            // the shorter.
            int count = CycleRef == RefName ? Math.Min(c.DataP.Count, c.DataH.Count) : 0;
            if (count == 0) return;
            var pts = new List<PointF>();
            for (int i = 0; i < count; i++)
            {
                // Pressure floored at 1e-6 bar keeps the log in To_Y finite.
                PointF pt = new PointF(To_X(c.DataH[i]), To_Y(Math.Max(c.DataP[i], 1e-6)));
                pts.Add(pt);
                // Rounded pixel positions are stored in the same order as DataP.
                c.DataX.Add((int)Math.Round(pt.X)); c.DataY.Add((int)Math.Round(pt.Y));
            }
            if (pts.Count == 0) return;
            using (Pen pen = new Pen(color, 2))
                if (pts.Count >= 2) g.DrawLines(pen, pts.ToArray());
            for (int i = 0; i < pts.Count; i++)
            {
                g.FillEllipse(Brushes.White, pts[i].X - 4, pts[i].Y - 4, 8, 8);
                using (Pen pen = new Pen(color, 1.5f)) g.DrawEllipse(pen, pts[i].X - 4, pts[i].Y - 4, 8, 8);
                // Labels only for points that have an entry in DataLabels.
                if (Visibility[5] && c.visLabel && c.DataLabels != null && i < c.DataLabels.Count)
                    using (Brush b = new SolidBrush(color)) g.DrawString(c.DataLabels[i], font, b, pts[i].X + 5, pts[i].Y - 16);
            }
        }

        private void Draw_Grid(Graphics g, Font font)
        {
            StringFormat center = new StringFormat { Alignment = StringAlignment.Center };
            StringFormat right = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center };
            using (Pen grid = new Pen(Color.FromArgb(225, 225, 225)))
            {
                // h 轴：1-2-5 步长
                double step = Nice_Floor(ViewWin.Width / 8);
                // Step is Nice_Floor of an eighth of the width: a 300 kJ/kg view gives 20,
                // starting at the first multiple at or right of the left edge.
                for (double h = Math.Ceiling(ViewWin.Left / step) * step; h <= ViewWin.Right; h += step)
                {
                    float x = To_X(h);
                    g.DrawLine(grid, x, PlotRect.Top, x, PlotRect.Bottom);
                    g.DrawLine(Pens.Black, x, PlotRect.Bottom, x, PlotRect.Bottom + 4);
                    g.DrawString(h.ToString("0.###"), font, Brushes.Black, x, PlotRect.Bottom + 5, center);
                }
                // p 轴：对数刻度
                double p0 = Math.Pow(10, ViewWin.Bottom), p1 = Math.Pow(10, ViewWin.Top);
                List<double> ticks = new List<double>();
                // Under half a decade, linear ticks of a 1-2-5 size near a sixth of the range;
                // above 2.5 decades only 1, 2, 5 per decade, otherwise 1 through 9.
                if (ViewWin.Height < 0.5)
                {
                    double ps = Nice_Floor((p1 - p0) / 6);
                    for (double p = Math.Ceiling(p0 / ps) * ps; p <= p1; p += ps) ticks.Add(p);
                }
                else
                {
                    double[] mult = ViewWin.Height > 2.5 ? new double[] { 1, 2, 5 } : new double[] { 1, 2, 3, 4, 5, 6, 7, 8, 9 };
                    // Covers exponents from floor(Bottom) to ceil(Top); ticks outside [p0, p1] are
                    // dropped.
                    for (int e = (int)Math.Floor(ViewWin.Bottom); e <= (int)Math.Ceiling(ViewWin.Top); e++)
                        foreach (double mu in mult)
                        {
                            double p = mu * Math.Pow(10, e);
                            if (p >= p0 && p <= p1) ticks.Add(p);
                        }
                }
                foreach (double p in ticks)
                {
                    float y = To_Y(p);
                    g.DrawLine(grid, PlotRect.Left, y, PlotRect.Right, y);
                    g.DrawLine(Pens.Black, PlotRect.Left - 4, y, PlotRect.Left, y);
                    g.DrawString(p.ToString("0.###"), font, Brushes.Black, PlotRect.Left - 5, y, right);
                }
            }
            g.DrawString("h [kJ/kg]", font, Brushes.Black, PlotRect.Left + PlotRect.Width / 2, PlotRect.Bottom + 22, center);
            g.DrawString("p [bar]", font, Brushes.Black, 4, PlotRect.Top - 18);
            center.Dispose();
            right.Dispose();
        }

        #endregion

        #region 鼠标与键盘

        public void phDiagram_MouseWheel(object sender, MouseEventArgs e)
        {
            if (H_Max <= 0 || e.Delta == 0) return;
            // Wheel up shrinks the window to 80%, wheel down enlarges it by 25%.
            double f = e.Delta > 0 ? 1 / 1.25 : 1.25;      // 以光标为中心缩放
            double h = X_To_H(e.X), lp = Y_To_LogP(e.Y);
            // The point under the cursor keeps its screen place: view 200 to 600 with cursor at
            // 400 zooms in to 240 to 560.
            ViewWin = Make_Rect(h - (h - ViewWin.Left) * f, h + (ViewWin.Right - h) * f,
                                lp - (lp - ViewWin.Bottom) * f, lp + (ViewWin.Top - lp) * f);
            Refresh_Picture();
        }

        public void phDiagram_MouseDown(object sender, MouseEventArgs e)
        {
            if (H_Max <= 0 || e.Button != MouseButtons.Left) return;
            // Saving the window at press lets each move offset from it rather than accumulate.
            Dragging = true; DragStart = e.Location; DragWin = ViewWin;
            if (PicDiagram != null) PicDiagram.Focus();
        }

        public void phDiagram_MouseMove(object sender, MouseEventArgs e)
        {
            if (H_Max <= 0) return;
            if (Dragging)
            {
                double dh = (e.X - DragStart.X) * DragWin.Width / PlotRect.Width;
                double dp = (e.Y - DragStart.Y) * DragWin.Height / PlotRect.Height;
                // Pixel offsets scale by the saved window size so the chart follows the cursor;
                // log p adds because screen y grows downward.
                ViewWin = Make_Rect(DragWin.Left - dh, DragWin.Right - dh, DragWin.Bottom + dp, DragWin.Top + dp);
                Refresh_Picture();
            }
            // Cursor state updates on every move, dragging or not.
            Update_Cursor_State(X_To_H(e.X), Math.Pow(10, Y_To_LogP(e.Y)));
        }

        // 光标处状态：h (kJ/kg), p (bar) → T (°C), s, v (m³/kg), ρ (kg/m³), x
        public void Update_Cursor_State(double h, double p)
        {
            curH = h; curP = p;
            // Pressure goes back to CRefProp times 100, the inverse of the division used when
            // building curves.
            CRefProp.Get_State_Prop_By_PH(RefName, p * 100, h);
            curT = CRefProp.t_sta - Global_Var.CtoK; curS = CRefProp.s_sta; curD = CRefProp.D_sta; curQ = CRefProp.q_sta;
            // v is 0 when no positive density comes back.
            curV = CRefProp.D_sta > 0 ? 1 / CRefProp.D_sta : 0;
        }

        public void phDiagram_MouseUp(object sender, MouseEventArgs e)
        {
            if (!Dragging) return;
            Dragging = false;
            // Under 3 px movement on both axes counts as a click, and DragWin undoes the small
            // pan.
            bool click = Math.Abs(e.X - DragStart.X) < 3 && Math.Abs(e.Y - DragStart.Y) < 3;
            if (click)
            {
                ViewWin = DragWin;
                if (EditMode) Select_Curve(e.Location);
            }
            Refresh_Picture();
        }

        // 选中离点最近的可见曲线（6 像素以内），否则取消选择
        public void Select_Curve(Point pt)
        {
            int best = -1;
            // The pick radius is 6 px; a curve must come strictly closer to win.
            double bestDist = 6;
            for (int i = 0; i < Curves.Count; i++)
            {
                if (!Visibility[Curves[i].ID]) continue;
                PointF[] pts = To_Points(Curves[i]);
                for (int k = 1; k < pts.Length; k++)
                {
                    double d = Segment_Distance(pt, pts[k - 1], pts[k]);
                    if (d < bestDist) { bestDist = d; best = i; }
                }
            }
            // Every flag is rewritten, so at most one curve is selected and a miss clears all.
            for (int i = 0; i < Curves.Count; i++) { PH_Curve c = Curves[i]; c.IsCurveSelect = i == best; Curves[i] = c; }
        }

        private static double Segment_Distance(Point p, PointF a, PointF b)
        {
            double dx = b.X - a.X, dy = b.Y - a.Y, len = dx * dx + dy * dy;
            // t projects p onto the segment clamped to [0, 1], so outside projections use an
            // endpoint; a zero-length segment uses a.
            double t = len > 0 ? Math.Max(0, Math.Min(1, ((p.X - a.X) * dx + (p.Y - a.Y) * dy) / len)) : 0;
            double ex = a.X + t * dx - p.X, ey = a.Y + t * dy - p.Y;
            return Math.Sqrt(ex * ex + ey * ey);
        }

        public void phDiagram_KeyDown(object sender, KeyEventArgs e)
        {
            if (H_Max <= 0 || PicDiagram == null || !PicDiagram.Visible) return;
            // 方向键由 frmMain_KeyDown 移动光标，视窗不动
            if (e.KeyCode == Keys.Delete && EditMode) Delete_Selected_Curve();
        }

        public void Resize(object sender, EventArgs e)
        {
            // Falls back to PicDiagram when the sender is not a PictureBox.
            Update_PH_Transform(sender as PictureBox ?? PicDiagram);
            Refresh_Picture();
        }

        /// <summary>
        /// Changes only the window; the caller must repaint.
        /// </summary>
        public void Reset_Window() { ViewWin = FullWin; }

        private void Refresh_Picture() { if (PicDiagram != null) PicDiagram.Invalidate(); }

        #endregion

        #region 编辑、显示设置、保存

        public void Delete_Selected_Curve()
        {
            Curves.RemoveAll(c => c.IsCurveSelect);
            Refresh_Picture();
        }

        public void Set_Label_Visibility(bool vis)
        {
            Visibility[5] = vis;
            // Sets visLabel on every curve and both cycles to the same value.
            for (int i = 0; i < Curves.Count; i++) { PH_Curve c = Curves[i]; c.visLabel = vis; Curves[i] = c; }
            WorkCycle.visLabel = InjCycle.visLabel = vis;
            foreach (Label l in NorLabels) l.Visible = vis;
            foreach (Label l in InjLabels) l.Visible = vis;
            Refresh_Picture();
        }

        // 读取 config/PHVisibility.config（frmPHSetup 写入）：饱和线、等温线、等容线、等熵线、干度线、标签，各一行 True/False
        public void Load_PH_Visibility()
        {
            // Flags reset to true first, so missing lines or lines that are not True/False leave
            // that item shown; lines past six are ignored.
            for (int i = 0; i < Visibility.Length; i++) Visibility[i] = true;
            string file = Global_Var.LocalApplicationData + "/config/PHVisibility.config";
            if (File.Exists(file))
            {
                string[] lines = File.ReadAllLines(file);
                for (int i = 0; i < Visibility.Length && i < lines.Length; i++)
                {
                    bool v;
                    if (bool.TryParse(lines[i].Trim(), out v)) Visibility[i] = v;
                }
            }
            Set_Label_Visibility(Visibility[5]);
        }

        public void Save_PH_Diagram()
        {
            SaveFileDialog dlg = new SaveFileDialog { Filter = "PNG|*.png|JPEG|*.jpg|BMP|*.bmp", Title = "Save Log(p)-h As Image" };
            dlg.FileName = (RefName.Length > 0 ? Path.GetFileNameWithoutExtension(RefName) : "ph") + "_diagram";
            if (dlg.ShowDialog() != DialogResult.OK) return;
            Save_PH_Image(dlg.FileName);
        }

        // 按 PictureBox 大小绘制并保存图片（扩展名决定格式）
        public void Save_PH_Image(string fileName)
        {
            // Rereads the picture size so the image matches the screen, with the same 100×80
            // minimum.
            Update_PH_Transform(PicDiagram);
            using (Bitmap bmp = new Bitmap(PicWidth, PicHeight, PixelFormat.Format32bppArgb))
            {
                // Uses the mode of the last draw.
                using (Graphics g = Graphics.FromImage(bmp)) Draw_PH_Diagram(g, LastMode);
                string ext = Path.GetExtension(fileName).ToLowerInvariant();
                // Any extension other than .jpg, .jpeg or .bmp saves as PNG.
                ImageFormat fmt = ext == ".jpg" || ext == ".jpeg" ? ImageFormat.Jpeg : ext == ".bmp" ? ImageFormat.Bmp : ImageFormat.Png;
                bmp.Save(fileName, fmt);
            }
        }

        #endregion
    }
}
