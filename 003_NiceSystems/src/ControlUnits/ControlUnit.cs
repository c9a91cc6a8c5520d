/*
 * Represents a control unit as a Device that owns an internal Memory. It adds a model name, fills
 * its catalogue fields from a database row, nests the memory under an InternalMemory element in
 * XML, and compares units by identifier on top of base equality.
 */
using System;
using System.Xml;
using System.Data;
using Nice.Systems.Configurations.IO;

namespace Nice.Systems.ControlUnits
{
    public class ControlUnit:Device
    {
        private Memory internalMemory;
        private string model;

        public Memory InternalMemory
        {
            get { return internalMemory; }
            set { internalMemory = value; }
        }

        public string Model
        {
            get { return this.model; }
            set { this.model = value; }
        }

        public ControlUnit() : base() { }

        //20070914 - Filling from db row
        public virtual void FillFromDataRow(DataRow row) {
            // Each column is cast directly, so a DBNull or wrong type in Id, Description,
            // CodingType, Family or ImageFile throws. FirmwareVersion is concatenated to a string
            // instead, which turns DBNull into empty text.
            Id = (string)row["Id"];
            Description = (string)row["Description"];
            CodingType = (CodingTypeEnum)row["CodingType"];//Es 0 = Flor
			this.Family = (string)row["Family"];
            this.FirmwareVersion = "" + row["FirmwareVersion"];
            this.Image = (string)row["ImageFile"];
            // Model is not read from the row; it is set to the description.
            this.Model = this.Description;
        }

        public override void ReadXml(BaseXMLSerializer serializer, XmlElement node)
        {
            base.ReadXml(serializer, node);

            XmlElement mem = serializer.GetElementByTagName(node, "InternalMemory");
            // InternalMemory must be assigned before reading, because the nested element is loaded
            // into the existing memory object.
            this.InternalMemory.ReadXml(serializer, mem);
        }

        public override void WriteXml(BaseXMLSerializer serializer, XmlElement node)
        {
            base.WriteXml(serializer, node);
            
            XmlElement mem = serializer.AppendChildElement(node, "InternalMemory", null);
            this.InternalMemory.WriteXml(serializer, mem);
        }

        public override void Copy(Device device)
        {
 	         // Base fields are copied first for any device; the unit fields follow only for a
 	         // ControlUnit source, and InternalMemory is not copied.
 	         base.Copy(device);
             if (device is ControlUnit) {
                ControlUnit cu = (ControlUnit)device;
                 this.Id = cu.Id;
                 this.Description = cu.Description;
                 this.CodingType = cu.CodingType;
                 this.Family = cu.Family;
                 this.FirmwareVersion =cu.FirmwareVersion;
                 this.Image = cu.Image;
                 this.Model = cu.Model;
             }
        }

        public override bool Equals(object obj)
        {
            ControlUnit cu = obj as ControlUnit;
            if (cu == null)
                return false;
            else
                return base.Equals(obj) && this.Id == cu.Id;
        }

    }//ControlUnit
}//namespace
