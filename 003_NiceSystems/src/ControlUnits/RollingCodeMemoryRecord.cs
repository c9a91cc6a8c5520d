/*
 * Serves as the base for memory records whose remote carries a rolling-code Rnd value, and adds
 * that value to the XML that the base record writes and reads.
 */
using System;
using System.Xml;

namespace Nice.Systems.ControlUnits
{
    public abstract class RollingCodeMemoryRecord : MemoryRecord
    {
        public RollingCodeMemoryRecord(Memory memory)
            : base(memory)
        {
        }

        public int Rnd
        {
            get
            {
                // Casts without checking, so it throws when Remote is null or not a
                // RollingCodeRemote; WriteXml tests the type first.
                return ((Nice.Systems.Remotes.RollingCodeRemote)this.Remote).Rnd;
            }
        }

		public override void WriteXml(Nice.Systems.Configurations.IO.BaseXMLSerializer serializer, XmlElement node)
        {
            base.WriteXml(serializer, node);
            XmlElement rec = (XmlElement)node.LastChild;
            if (this.Remote is Nice.Systems.Remotes.RollingCodeRemote)
            {
                rec.SetAttribute("Rnd", Rnd.ToString());
            }
            else
            {
                rec.SetAttribute("Rnd", "0");                	
            }
        }

		public override void ReadXml(Nice.Systems.Configurations.IO.BaseXMLSerializer serializer, XmlElement node)
        {
            base.ReadXml(serializer,node);
            // Rnd is restored only when base.ReadXml leaves a rolling-code remote; otherwise the
            // attribute is ignored.
            if (this.Remote is Nice.Systems.Remotes.RollingCodeRemote)
            {
                ((Nice.Systems.Remotes.RollingCodeRemote)this.Remote).Rnd = Int32.Parse(node.GetAttribute("Rnd"));
            }
        }
    }//RollingCodeMemoryRecord
}//namespace
