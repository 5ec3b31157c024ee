namespace OBVIZA
{
    /// <summary>
    /// Selects the economizer (EVI) injection expansion valve: frmEXV with the injection side's values
    /// (cap = cap_evi, p_out = p_evi, h_in = h_evi, h_out = h_inj)
    /// </summary>
    public class frmEXV_EVI : frmEXV
    {
        public frmEXV_EVI()
        {
            Valve_Name = "EVI injection EXV";
            Cap_Name = "Economizer capacity";
            Outlet_Name = "Injection gas";
            this.Name = "frmEXV_EVI";
            this.Text = "EVI expansion valve selection";
        }
    }
}
