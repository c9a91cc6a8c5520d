/*
 * Holds an installation's four 16-bit keys and its list of control units. It saves both to XML on
 * top of BaseInstallation's own fields and searches the units' memories for remotes. Add, remove
 * and replace go through methods that tell the optional observer which unit and index changed,
 * while ReadXml rebuilds the list directly and sends no notifications. The Altera key is stored in
 * a normalized form, so what its setter receives is not always what its getter returns.
 */
using System;
using System.Xml;
using System.Collections;
using System.Collections.Generic;

using Nice.Systems.ControlUnits;
using static Nice.Systems.ControlUnits.Memory;

using Nice.Systems.Configurations.ControlUnits.IO;
using Nice.Systems.Configurations.IO;

namespace Nice.Systems.Configurations.Installations {
  /// <summary>
  /// Summary description for OBoxInstallation.
  /// </summary>
  public class OBoxInstallation : BaseInstallation {
    // Atributos
    private ushort alteraKey = 0xFFFF;
    /// <summary>
    /// These three keys are stored and serialized exactly as given, with no normalization.
    /// </summary>
    private ushort distributorKey = 0;
    private ushort installerKey = 0;
    private ushort installationKey = 0;
    private List<ControlUnit> controlUnits;

    // Data Change Observer
    private IOBoxInstallationObserver observer = null;

    #region Constructor
		public OBoxInstallation() {
      controlUnits = new List<ControlUnit>();
    }    
    #endregion

    #region Propriedades
    /// <summary>
    /// This function returns the Alter key to be written. 
    /// </summary>
    public ushort AlteraKey {
      // The stored value 0xFFFF stands for zero. Reading it rewrites the field to 0, so the getter
      // changes state.
      get {
        if (alteraKey == 0xFFFF) alteraKey = 0;
        return alteraKey;
      }
      // The value is stored with the top nibble forced on, so setting 0x0123 stores 0xF123, and
      // setting 0 stores 0xFFFF, which then reads back as 0. Setting 0x0FFF also ends up as 0xFFFF
      // and reads back as 0.
      set { 
        alteraKey = value;
        // Normalize
        if (alteraKey == 0) alteraKey = 0xFFFF;
        alteraKey |= 0xF000;
      }
    }
    public int AlteraKeyValue {
      get { return AlteraKey; }
      // Only the low 16 bits are kept before normalization, so 0x12345 becomes 0x2345 and is
      // stored as 0xF345.
      set { AlteraKey = (ushort)(value & 0xFFFF); }
    }

    public ushort DistributorKey {
      get {return distributorKey;}
      set {distributorKey = value;}
    }
    public ushort InstallerKey {
      get {return installerKey;}
      set {installerKey = value;}
    }
    public ushort InstallationKey {
      get {return installationKey;}
      set {installationKey = value;}
    }
    public List<ControlUnit> ControlUnits {
      get {return controlUnits;}
    }

    // Data Change Observer
    public IOBoxInstallationObserver Observer {
      get { return observer; }
      set { observer = value; }
    }
    #endregion

    #region Salvar/Carregar
    /// <summary>
    /// Keys are written as decimal text through the getters, so the Altera value is the normalized
    /// one. The control units go under a ControlUnitsConfig element stamped with the installation
    /// date as yyyyMMdd.
    /// </summary>
    public override void WriteXml(BaseXMLSerializer serializer, XmlElement node) {
      base.WriteXml(serializer, node);

      // Installation Parameters
      XmlElement paramNode = serializer.AppendChildElement(node, "Parameters", null);
      XmlElement keysNode = serializer.AppendChildElement(paramNode, "Keys",null);
      serializer.AppendChildElement(keysNode, "Altera", this.AlteraKey.ToString());
      serializer.AppendChildElement(keysNode, "Distributor", this.DistributorKey.ToString());
      serializer.AppendChildElement(keysNode, "Installer", this.InstallerKey.ToString());
      serializer.AppendChildElement(keysNode, "Installation", this.InstallationKey.ToString());

      // ControlUnits
      XmlElement controlUnitsConfigNode = serializer.AppendChildElement(node, "ControlUnitsConfig", null);
      controlUnitsConfigNode.SetAttribute("Version", "1.0");
      controlUnitsConfigNode.SetAttribute("Date", this.Date.ToString("yyyyMMdd"));
      controlUnitsConfigNode.SetAttribute("Creator", "");
      new CUSerializer().Write(controlUnitsConfigNode, this.ControlUnits.ToArray());
    }

    /// <summary>
    /// The Parameters/Keys elements and all four key elements must exist and hold decimal values
    /// that fit a ushort, otherwise lookup or ushort.Parse fails. Altera passes through its setter
    /// again, so 0 comes back as 0xFFFF internally.
    /// </summary>
    public override void ReadXml(BaseXMLSerializer serializer, XmlElement node) {
      base.ReadXml(serializer, node);

      // Installation Parameters
      XmlElement paramNode = serializer.GetElementByTagName(node, "Parameters");
      XmlElement keysNode = serializer.GetElementByTagName(paramNode, "Keys");
      this.AlteraKey        = ushort.Parse(serializer.GetElementByTagName(keysNode, "Altera").InnerText);
      this.DistributorKey   = ushort.Parse(serializer.GetElementByTagName(keysNode, "Distributor").InnerText);
      this.InstallerKey     = ushort.Parse(serializer.GetElementByTagName(keysNode, "Installer").InnerText);
      this.InstallationKey  = ushort.Parse(serializer.GetElementByTagName(keysNode, "Installation").InnerText);

      // ControlUnits
      this.ControlUnits.Clear();
      // Only the first ControlUnitsConfig element is read, and the existing list has already been
      // cleared by then.
      XmlElement controlUnitsConfigNode = (XmlElement)node.GetElementsByTagName("ControlUnitsConfig")[0];
      ControlUnit[] newCU = new CUSerializer().Read(controlUnitsConfigNode);

      // Remap CU to installation
      foreach (ControlUnit reg in newCU) {
        this.ControlUnits.Add(reg);
      }
    }
    #endregion

    /// <summary>
    /// Find Control Unit acoording description
    /// </summary>
    public int FindCUByDescription(string description) {
      // Comparison trims both sides and ignores case, and the first match wins. The description
      // argument must not be null.
      for(int idx=0;idx<ControlUnits.Count;idx++) {
        ControlUnit cu = ControlUnits[idx];
        if (cu.Description.Trim().Equals(description.Trim(),StringComparison.OrdinalIgnoreCase)) 
          return idx;
      }
      return -1;
    }

    /// <summary>
    /// Find IMemory Records that refers to this memory record
    /// </summary>
    public MemoryRecord[] FindRemote(MemoryRecord rec,bool findFirst) {
      List<MemoryRecord> retVal = new List<MemoryRecord>();
      for(int cuIdx =0;cuIdx<ControlUnits.Count;cuIdx++) {
        ControlUnit cu = ControlUnits[cuIdx];
        int idxRec = cu.InternalMemory.FindMemoryRecord(rec.Code); 
        if (idxRec == -1) {
          idxRec = cu.InternalMemory.FindMemoryRecord(rec.VirtualCode);
        }
        if (idxRec != -1) {
          // Found
          retVal.Add(cu.InternalMemory.GetMemoryRecord(idxRec));
          // Apenas o primeiro...
          if (findFirst) {
            break;
          }
        }
      }
      return retVal.ToArray();
    }
    public Hashtable FindRemote(MemoryRecord rec) {
      Hashtable retVal = new Hashtable();

      return retVal;
    }

    /// <summary>
    /// Find Remotes that match a filter
    /// </summary>
    /// <returns>ControlUnit -> MemoryRecord[]</returns>
    public Dictionary<ControlUnit,MemoryRecord[]> FindRemotes(IMemoryRecordFilter filter) {
      // A control unit appears as a key only when its memory returned at least one index for the
      // filter, so an empty dictionary means no match anywhere.
      Dictionary<ControlUnit,MemoryRecord[]> retVal = new Dictionary<ControlUnit, MemoryRecord[]>();
      foreach(ControlUnit cu in controlUnits) {
        int[] idxRecFound = cu.InternalMemory.FindMemoryRecords(cu,filter);

        if (idxRecFound.Length > 0) {
          List<MemoryRecord> foundList = new List<MemoryRecord>();
          for(int idx=0;idx<idxRecFound.Length;idx++) {
            foundList.Add(cu.InternalMemory.GetMemoryRecord(idxRecFound[idx]));
          }
          retVal.Add(cu,foundList.ToArray());
        }
      }
      return retVal;
    }

    /// <summary>
    /// The returned index equals the one passed to the observer, namely the new last position.
    /// </summary>
    public int AddControlUnit(ControlUnit cu) {
      this.ControlUnits.Add(cu);
      NotifyControlUnitAdded(cu, controlUnits.Count - 1);
      return controlUnits.Count - 1;
    }
    /// <summary>
    /// The unit is captured before removal so the observer receives the removed unit and its old
    /// index. Later units shift down by one, and an out-of-range index throws before anything
    /// changes.
    /// </summary>
    public void RemoveControlUnit(int idx) {
      ControlUnit cu = controlUnits[idx];
      controlUnits.RemoveAt(idx);
      NotifyControlUnitRemoved(cu, idx);
    }
    /// <summary>
    /// The replacement is stored first, so the observer sees the list already updated at that
    /// index.
    /// </summary>
    public void SetControlUnit(int idx, ControlUnit newCu) {
      controlUnits[idx] = newCu;
      NotifyControlUnitUpdated(newCu, idx);
    }

    /// <summary>
    /// All three Notify methods do nothing while no observer is assigned.
    /// </summary>
    public void NotifyControlUnitAdded(ControlUnit newCU, int idx) {
      if (observer != null)
        observer.ControlUnitAdded(this, newCU, idx);
    }
    public void NotifyControlUnitUpdated(ControlUnit newCU, int idx) {
      if (observer != null)
        observer.ControlUnitUpdated(this, newCU, idx);
    }
    public void NotifyControlUnitRemoved(ControlUnit cu, int idx) {
      if (observer != null)
        observer.ControlUnitRemoved(this, cu, idx);
    }
  }
}
