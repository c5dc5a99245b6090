/*
 * Holds a start and an end position as strings, set through the constructor or the read-write
 * StartPos and EndPos properties. It is marked Serializable, so serializers that require that
 * attribute can persist it.
 */
using System;

namespace Pribeto.ColdRolling.ViewLayer
{
    [Serializable]
    public class DefSection
    {
        private String startpos = "";
        private String endpos = "";
        public DefSection(String startpos, String endpos)
        {
            this.startpos = startpos;
            this.endpos = endpos;
        }
        public String StartPos
        {
            get { return startpos; }
            set { startpos = value; }
        }
        public String EndPos
        {
            get { return endpos; }
            set { endpos = value; }
        }
    }
}
