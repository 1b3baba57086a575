/*
 * Carries one duel scene: its sequence number, event id and duel reports, with report mirroring
 * the first report. Reading fills report from reports. Writing rebuilds reports from report when
 * they differ, so after a write the first element is report whenever report is set.
 */
using Ice;
namespace com.GardeVan.Protocol
{
    public class SceneDuelView : IReadable, IWriteable
    {
        public int sceneSeq;

        public int eventId;

        public DuelReportView report;

        public DuelReportView[] reports;

        public void __read(BasicStream is__)
        {
            this.sceneSeq = is__.readInt();
            this.eventId = is__.readInt();
            this.reports = is__.readSeq<DuelReportView>();

            // With no reports, report keeps its previous value.
            if (this.reports.Length > 0)
            {
                this.report = this.reports[0];
            }
        }

        public void __write(OutputStream os__)
        {
            os__.writeInt(this.sceneSeq);
            os__.writeInt(this.eventId);

            // A set report that is not already the first entry replaces reports with a one-element array.
            if (this.report != null && (this.reports == null || this.reports.Length == 0 || !object.ReferenceEquals(this.reports[0], this.report)))
            {
                this.reports = new DuelReportView[] {
                    this.report
                };
            }
            if (this.reports == null)
            {
                // Null reports are reported through Debuger.LogError and then sent as an empty
                // sequence.
                Debuger.LogError("send soloreoprt soloreport is null");
                this.reports = new DuelReportView[0];
            }
            os__.writeSeq<DuelReportView>(this.reports);
        }
    }
}
