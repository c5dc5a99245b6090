/*
 * Holds one coil's data: id, length, remaining length, thickness, inner and outer values, steel
 * text and equipment name. NextCoil and PrevCoil link coils into a chain that can be walked both
 * ways. The constructor that takes values starts LeftLength at Length. Deepclone returns a
 * one-level copy.
 */
namespace Pribeto.ColdRolling.TcmControls
{
    public class CoilData
    {
        private string coilId;
        private int length;
        /// <summary>
        /// Inner is -1 after either constructor, because this initializer runs before both; the
        /// constructor that takes values also sets it again.
        /// </summary>
        private int inner = -1;
        private int outer;

        public CoilData NextCoil { get { return nextCoil; } set { nextCoil = value; } }
        public CoilData PrevCoil { get { return prevCoil; } set { prevCoil = value; } }

        private string steel = "";
        private int leftLength = 0;
        private double thick = 0;
        private CoilData prevCoil = null;
        private CoilData nextCoil = null;
        private string equipName = "";

        public CoilData(string coilId, int length, double thick)
        {
            this.Thick = thick;
            this.coilId = coilId;
            this.length = length;
            inner = -1;
            // A new coil starts with its whole length remaining; nothing in this class lowers
            // LeftLength afterwards.
            this.leftLength = this.length;
        }

        public CoilData()
        {
        }

        public string CoilId { get { return this.coilId; } set { this.coilId = value; } }
        public int Length { get { return this.length; } set { this.length = value; } }
        public int LeftLength { get { return this.leftLength; } set { this.leftLength = value; } }
        public int Inner { get { return this.inner; } set { this.inner = value; } }
        public int Outer { get { return this.outer; } set { this.outer = value; } }
        public double Thick { get { return this.thick; } set { this.thick = value; } }
        public string Steel { get { return this.steel; } set { this.steel = value; } }

        public string EquipName { get { return this.equipName; } set { this.equipName = value; } }

        public CoilData Deepclone()
        {
            // MemberwiseClone copies fields one level deep, so the clone's NextCoil and PrevCoil
            // refer to the same neighbour objects as the source coil.
            return (CoilData)this.MemberwiseClone();
        }
    }
}
