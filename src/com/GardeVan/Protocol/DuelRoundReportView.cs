/*
 * Carries one duel round: the actions taken and the removed buffs, each an int and string pair.
 * Both sequences are read and written in the same order.
 */
using Ice;
namespace com.GardeVan.Protocol
{
    public class DuelRoundReportView : IReadable, IWriteable
    {
        public ActionReportView[] actions;

        public IntString[] removeBuff;

        public void __read(BasicStream is__)
        {
            this.actions = is__.readSeq<ActionReportView>();
            this.removeBuff = is__.readSeq<IntString>();
        }

        public void __write(OutputStream os__)
        {
            os__.writeSeq<ActionReportView>(this.actions);
            os__.writeSeq<IntString>(this.removeBuff);
        }
    }
}
