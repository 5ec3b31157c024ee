/*
 * Turns values held in fixed internal units (MPa absolute, W, kg/s, K) into display strings in the
 * user's chosen units, and reads numbers from data tables and from user input. Each formatter
 * first checks its Global_Var units string. When that string is empty, a fixed default unit is
 * used; otherwise the conversion comes from a Global_Var Show_* method and the label from the
 * units string.
 */
using System;
using System.Data;
using System.Globalization;

namespace OBVIZA
{
    /// <summary>
    /// 工程计算对话框（EXV、毛细管、配管、SEPR、系数）共用的显示格式：按 Units.config 的单位显示压力、功率、质量流量、温度
    /// </summary>
    internal static class Eng_Format
    {
        /// <summary>压力 MPa(A) → 按用户单位显示</summary>
        public static string Pressure(double p_MPa)
        {
            // An empty units string means no user choice, so the value is shown in MPa(A) with
            // three decimals. In the user branch MPa also keeps three decimals, and every other
            // unit gets two.
            if (Global_Var.Units_Press == "")
                return p_MPa.ToString("0.000") + " MPa(A)";
            return Global_Var.Show_Pressure(p_MPa).ToString(Global_Var.Units_Press == "MPa" ? "0.000" : "0.00") + " " + Global_Var.Show_Press_Units();
        }

        /// <summary>压差 p_hi − p_lo（MPa）→ 按用户单位显示（表压偏置相减抵消）</summary>
        public static string PressureDiff(double p_hi_MPa, double p_lo_MPa)
        {
            if (Global_Var.Units_Press == "")
                return (p_hi_MPa - p_lo_MPa).ToString("0.000") + " MPa";
            double v = Global_Var.Show_Pressure(p_hi_MPa) - Global_Var.Show_Pressure(p_lo_MPa);
            // The label is Units_Press itself rather than Show_Press_Units, so the difference is
            // shown without the absolute or gauge marking.
            return v.ToString(Global_Var.Units_Press == "MPa" ? "0.000" : "0.00") + " " + Global_Var.Units_Press;
        }

        /// <summary>功率/冷量 W → 按用户单位显示</summary>
        public static string Power(double w)
        {
            if (Global_Var.Units_Power == "")
                return w.ToString("0") + " W";
            double v = Global_Var.Show_Power(w);
            // Magnitudes of 100 or more, and any value in W, are rounded to whole numbers; smaller
            // values in other units get two decimals, for example 2.5 becomes 2.50 and 250 stays
            // 250.
            return v.ToString(Math.Abs(v) >= 100 || Global_Var.Units_Power == "W" ? "0" : "0.00") + " " + Global_Var.Units_Power;
        }

        /// <summary>质量流量 kg/s → 按用户单位显示</summary>
        public static string MassFlow(double kg_s)
        {
            if (Global_Var.Units_MassF == "")
                return (kg_s * 3600).ToString("0.00") + " kg/h";
            return Global_Var.Show_MassF(kg_s).ToString("0.000") + " " + Global_Var.Units_MassF;
        }

        /// <summary>温度 K → 按用户单位显示</summary>
        public static string Temp(double t_K)
        {
            if (Global_Var.Units_Temp == "")
                return (t_K - Global_Var.CtoK).ToString("0.0") + " °C";
            // K is shown without a degree sign, while any other unit letter is given a ° prefix.
            return Global_Var.Show_Temp(t_K).ToString("0.0") + (Global_Var.Units_Temp == "K" ? " K" : " °" + Global_Var.Units_Temp);
        }

        /// <summary>数据表单元格 → double（CSV 内为不带千分位的小数点格式）</summary>
        public static double Cell(DataRow row, string column)
        {
            // A missing column, a DBNull cell and text that does not parse all give 0, so callers
            // cannot tell a real zero from absent data.
            if (!row.Table.Columns.Contains(column) || row[column] == DBNull.Value)
                return 0;
            double v;
            return double.TryParse(row[column].ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out v) ? v : 0;
        }

        /// <summary>用户输入 → double（接受 . 或 ,）</summary>
        public static bool Parse(string text, out double v)
        {
            // Commas become points before invariant parsing, so "1,5" and "1.5" both give 1.5. A
            // value with a thousands separator, such as "1,234.5", therefore fails.
            return double.TryParse(text.Trim().Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out v);
        }
    }
}
