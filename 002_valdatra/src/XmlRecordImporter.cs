/*
 * Moves records of the Poptavky, Nabidky or Objednavky module, chosen by EntityType, between XML
 * and their card objects on behalf of an ImportController. ImportRows selects the matching nodes
 * from WorkDocument and imports each one through a new card. It logs failures as warnings, counts
 * successes, updates the controller's progress bar and honours the application cancel flag.
 * BuildNodeWithChildren builds a record node through the base class, adds child elements from the
 * filter node and copied child collections, and appends the result to WorkRootNode.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.Xpo;
using FlexCel.Core;
using FlexCel.XlsAdapter;
using valdatra;

#region Import DB objektů - obchodní případy
sealed internal class XmlRecordImporter : XmlImportBase
{
    #region Properties
    /// <summary>
    /// Typ agendární tabulky
    /// </summary>
    public ProgramModuleEnum EntityType
    {
        get { return entityType; }
        set { entityType = value; }
    }
    private ProgramModuleEnum entityType;
    #endregion
    #region New Methods
    /// <summary>
    /// HasProgress is fixed here from whether the controller has a progress control, so a control
    /// assigned later is never updated. Initialize runs last, after every field it might need is
    /// set.
    /// </summary>
    public XmlRecordImporter(MainApplication application, ImportController objCurrentImportCard, XlsFile objFlexCelDoc, XmlDocument objXMLDoc, ProgramModuleEnum entityTyp)
    {
        BaseApplication = application;
        FlexCelDoc = objFlexCelDoc;
        XMLDoc = objXMLDoc;
        CurrentImportWorkerCard = objCurrentImportCard;
        HasProgress = CurrentImportWorkerCard.ImportProgress != null;
        EntityType = entityTyp;
        Initialize();
    }
    #endregion
    #region Import from list in XML
    protected override bool ImportRows()
    {
        string objCaption = string.Empty;
        string objPath = string.Empty;
        int objCount;
        DisposeForwardingObject objPoptavka;
        ApplyStateForm objNabidka;
        StateRelay objObjednavka;
        XmlNodeList objNodeList;

        // An EntityType outside these three cases leaves objPath empty. The second switch has no
        // matching case either, so the loop then imports nothing.
        switch (EntityType)
        {
            case ProgramModuleEnum.Poptavky: objPath = StringResources.GetString(-1775827665); break;
            case ProgramModuleEnum.Nabidky: objPath = StringResources.GetString(-1775827682); break;
            case ProgramModuleEnum.Objednavky: objPath = StringResources.GetString(-1775827712); break;
        }
        objNodeList = WorkDocument.SelectNodes(String.Format(StringResources.GetString(-1775794275), objPath));
        if (HasProgress)
        {
            // Maximum is the node count, and DoEvents lets the form repaint while the import
            // blocks the UI thread.
            CurrentImportWorkerCard.ImportProgress.Maximum = objNodeList.Count;
            CurrentImportWorkerCard.ImportProgress.Value = 0;
            Application.DoEvents();
        }
        objCount = 0;
        foreach (XmlNode objNode in objNodeList)
        {
            if (HasProgress) 
            {
                // Value is set before each node is processed, so with 5 nodes it shows 0 through 4
                // and never counts the last node as done.
                CurrentImportWorkerCard.ImportProgress.Value = objCount;
                Application.DoEvents();
            }
            // Cancellation is checked once per node; breaking out still returns true, and records
            // imported before the check stay imported.
            if (BaseApplication.CancelFlag) { break; }
            // The caption is used only in the warning messages below.
            objCaption = objNode.SelectSingleNode(StringResources.GetString(-1775828931)).InnerText;
            switch (EntityType)
            {
                case ProgramModuleEnum.Poptavky:
                    // Each node gets a new card that is disposed in finally. A false ImportFromXml
                    // logs a Warning with the card's ErrorMessage and the loop continues; success
                    // adds one to SuccessfulNumberRecords.
                    objPoptavka = new DisposeForwardingObject(BaseApplication);
                    try
                    {
                        if (!objPoptavka.ImportFromXml(objNode))
                            CurrentImportWorkerCard.ImportLogMessage(String.Format(StringResources.GetString(-1775937120), objCaption, objPoptavka.ErrorMessage), ExportImportStatusTypeEnum.Warning);
                        else SuccessfulNumberRecords += 1;
                    }
                    finally { objPoptavka.Dispose(); }
                    break;
                case ProgramModuleEnum.Nabidky:
                    objNabidka = new ApplyStateForm(BaseApplication);
                    try
                    {
                        if (!objNabidka.ImportFromXml(objNode))
                            CurrentImportWorkerCard.ImportLogMessage(String.Format(StringResources.GetString(-1775937487), objCaption, objNabidka.ErrorMessage), ExportImportStatusTypeEnum.Warning);
                        else SuccessfulNumberRecords += 1;
                    }
                    finally { objNabidka.Dispose(); }
                    break;
                case ProgramModuleEnum.Objednavky:
                    objObjednavka = new StateRelay(BaseApplication);
                    try
                    {
                        if (!objObjednavka.ImportFromXml(objNode))
                            CurrentImportWorkerCard.ImportLogMessage(String.Format(StringResources.GetString(-1775937344), objCaption, objObjednavka.ErrorMessage), ExportImportStatusTypeEnum.Warning);
                        else SuccessfulNumberRecords += 1;
                    }
                    finally { objObjednavka.Dispose(); }
                    break;
            }
            objCount += 1;
        }
        // Returns true regardless of failed records or cancellation; outcomes are reported only
        // through the log and SuccessfulNumberRecords.
        return true;
    }
    #endregion
    #region Export to List in XML
    /// <summary>
    /// Returns the built node, or null when the base build or CopyChildNodes fails; the node is
    /// appended to WorkRootNode only on success.
    /// </summary>
    protected override XmlNode BuildNodeWithChildren(Guid ObjektGuid, int ObjektRadekPoradi, bool CallFromFilter, XmlNode FilterNode)
    {
        XmlNode functionReturnValue = null;
        XmlNode objObjektNode = null;
        XmlNode objRadekNode = null;

        // základní uzel objektu
        objObjektNode = base.BuildNodeWithChildren(ObjektGuid, ObjektRadekPoradi, CallFromFilter, FilterNode);
        if (objObjektNode == null) { return functionReturnValue; }
        // Přidat další prvky v odpovídající kolekci
        foreach (XmlNode objXMLRadekNode in FilterNode.ChildNodes)
        {
            // A filter child is copied only when the object node has no child of that name yet, so
            // elements built by the base class win and no name is added twice.
            if (objObjektNode.SelectSingleNode(objXMLRadekNode.Name) == null)
            {
                // These two collection names are left out of the copy. Any handling they get comes
                // from CopyChildNodes just below.
                if (objXMLRadekNode.Name != StringResources.GetString(-1775818725) &&
                    objXMLRadekNode.Name != StringResources.GetString(-1775828826))
                {
                    // A new element is created in WorkDocument and filled from InnerXml, which
                    // brings over the content of the filter child but not its attributes.
                    objRadekNode = WorkDocument.CreateElement(objXMLRadekNode.Name);
                    objRadekNode.InnerXml = objXMLRadekNode.InnerXml;
                    objObjektNode.AppendChild(objRadekNode);
                }
            }
        }
        // CopyChildNodes receives the row position, the filter node as source, the object node as
        // target, five resource names and true. A false result returns null before anything is
        // appended.
        if (!CopyChildNodes(ObjektRadekPoradi, FilterNode, objObjektNode,
                                StringResources.GetString(-1775816736), StringResources.GetString(-1775828826), StringResources.GetString(-1775818725), StringResources.GetString(-1775816740), StringResources.GetString(-1775828846), true)) return functionReturnValue;
        WorkRootNode.AppendChild(objObjektNode);
        functionReturnValue = objObjektNode;
        return functionReturnValue;
    }
    #endregion
    #region Custom Methods
    protected override void ReleaseResources(bool disposing)
    {
        base.ReleaseResources(disposing);
    }
    #endregion
}
#endregion
