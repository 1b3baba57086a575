/*
 * Decodes a challenge opponent's profile: roleId, name, head image, sex, vip and level, followed
 * by their formation.
 */
using Ice;
namespace com.GardeVan.Protocol
{
    public class ChallengeTaView
    {
        public string roleId;

        public string roleName;

        public string headImg;

        public int sex;

        public int vip;

        public int level;

        public PvpOpponentFormationView formationView;

        public void __read(BasicStream is__)
        {
            this.roleId = is__.readString();
            this.roleName = is__.readString();
            this.headImg = is__.readString();
            this.sex = is__.readInt();
            this.vip = is__.readInt();
            this.level = is__.readInt();
            // formationView is created only when missing; an existing one is reused and its fields
            // are overwritten by the nested read.
            if (this.formationView == null)
            {
                this.formationView = new PvpOpponentFormationView();
            }
            this.formationView.__read(is__);
        }
    }
}
