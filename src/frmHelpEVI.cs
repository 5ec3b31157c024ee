namespace OBVIZA
{
    /// <summary>
    /// F1 help for the inputs of the EVI (vapour injection) condition
    /// </summary>
    public class frmHelpEVI : frmHelp
    {
        public frmHelpEVI()
        {
            this.Name = "frmHelpEVI";
            this.Text = "Help - EVI";
        }
    }
}
