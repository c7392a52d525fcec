namespace UI
{
    partial class MainFrmHis
    {
        private int TimerCurFre;

        private void InitializeComponent()
        {
        }
    }

    public delegate void ShowDateThreadWork();

    public delegate void CrossThreadControl();
}
