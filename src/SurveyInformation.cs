namespace QuadaNo
{
    /// <summary>
    /// The survey's answers and score, one instance per browser session, shared by every page.
    /// Counts start at their slider's minimum; the three systems stay null until picked.
    /// </summary>
    public class SurveyInformation
    {
        public int NumPartners { get; set; } = 1;
        public int TaxPayingEntities { get; set; } = 1;
        public int NumStaff { get; set; }
        public double AveHourlyRate { get; set; }
        public int NumServers { get; set; }
        public string PracticeManagementSystem { get; set; }
        public string CollaborationPlatform { get; set; }
        public string DocMgmtPlatform { get; set; }
        public int Score { get; set; }
    }
}
