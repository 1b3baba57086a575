/*
 * Carries the report of one duel: its result, the units on each side, the rounds and the solo
 * reports. Each side travels as a sequence, with first and second mirroring element 0. Reading
 * fills first and second from the sequences. Writing rebuilds each sequence from its single unit
 * when they differ and replaces null sequences with empty ones, so the object can be sent after
 * only the single fields are set.
 */
using Ice;
namespace com.GardeVan.Protocol
{
    public class DuelReportView : IReadable, IWriteable
    {
        public DuelResult result;

        public DuelUnitView[] firsts;

        public DuelUnitView[] seconds;

        public DuelUnitView first;

        public DuelUnitView second;

        public DuelRoundReportView[] rounds;

        public SoloReportN[] soloReport;

        public void __read(BasicStream is__)
        {
            // The enum limit 2 is repeated in __write so both sides use the same encoding.
            this.result = (DuelResult)is__.readEnum(2);
            this.firsts = is__.readSeq<DuelUnitView>();
            // If firsts is empty, first keeps its previous value; the same holds for seconds and
            // second.
            if (this.firsts.Length > 0)
            {
                this.first = this.firsts[0];
            }
            this.seconds = is__.readSeq<DuelUnitView>();
            if (this.seconds.Length > 0)
            {
                this.second = this.seconds[0];
            }
            this.rounds = is__.readSeq<DuelRoundReportView>();
            this.soloReport = is__.readSeq<SoloReportN>();
        }

        public void __write(OutputStream os__)
        {
            os__.writeEnum((int)this.result, 2);
            // A set first that is not already the first entry replaces firsts with one element.
            if (this.first != null && (this.firsts == null || this.firsts.Length == 0 || !object.ReferenceEquals(this.firsts[0], this.first)))
            {
                this.firsts = new DuelUnitView[] {
                    this.first
                };
            }
            if (this.firsts == null)
            {
                this.firsts = new DuelUnitView[0];
            }
            os__.writeSeq<DuelUnitView>(this.firsts);
            // Same rule for the second side: for example, seconds with two units and a different
            // second object are written as a single unit.
            if (this.second != null && (this.seconds == null || this.seconds.Length == 0 || !object.ReferenceEquals(this.seconds[0], this.second)))
            {
                this.seconds = new DuelUnitView[] {
                    this.second
                };
            }
            if (this.seconds == null)
            {
                this.seconds = new DuelUnitView[0];
            }
            os__.writeSeq<DuelUnitView>(this.seconds);
            if (this.rounds == null)
            {
                this.rounds = new DuelRoundReportView[0];
            }
            os__.writeSeq<DuelRoundReportView>(this.rounds);
            if (this.soloReport == null)
            {
                this.soloReport = new SoloReportN[0];
            }
            os__.writeSeq<SoloReportN>(this.soloReport);
        }
    }
}
