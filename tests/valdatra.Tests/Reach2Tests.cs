using System;
using System.Collections.Generic;
using Xunit;

public class Reach2Tests
{
    /// <summary>
    /// The price item card (PriceListItemForm) writes its fee page back through FeeRecordEditor.ListIds: the
    /// item's fee list then holds the fee objects of the page's rows.
    /// </summary>
    [Fact]
    public void FeePageWritesItsRowsBackIntoTheItemsFees()
    {
        MainApplication application = new MainApplication();
        Guid itemId = Guid.NewGuid();
        FeeItem fee = new FeeItem(application);
        fee.Parent_ID = itemId;
        fee.Poplatek_ID = Guid.NewGuid();
        List<FeeItem> fees = new List<FeeItem> { fee };
        using (FeeRecordEditor editor = new FeeRecordEditor(application, fees.ToArray(), itemId, "Poplatek", valdatra.DBObjectLocationEnum.Agenda))
        {
            Assert.True(editor.LoadTable());
            fees.Clear();
            Assert.True(editor.ListIds(fees));
        }
        Assert.Same(fee, Assert.Single(fees));
    }

    /// <summary>
    /// An item can't take itself as its own fee or accessory: the row is refused with a message.
    /// </summary>
    [Fact]
    public void ItemCannotBeItsOwnFeeOrAccessory()
    {
        MainApplication application = new MainApplication();
        Guid itemId = Guid.NewGuid();
        using (FeeRecordEditor fees = new FeeRecordEditor(application, new FeeItem[0], itemId, "Poplatek", valdatra.DBObjectLocationEnum.Agenda))
        using (AccessoryListObject accessories = new AccessoryListObject(application, new valdatra.AgendaAccessory[0], itemId, "Prislusenstvi", valdatra.DBObjectLocationEnum.Agenda))
        {
            fees.LoadTable();
            accessories.LoadTable();
            FeeItem fee = new FeeItem(application);
            fee.Poplatek_ID = itemId;
            valdatra.AgendaAccessory accessory = new valdatra.AgendaAccessory(application);
            accessory.Prislusenstvi_ID = itemId;
            Assert.Null(fees.CreateRowFromObject(fee));
            Assert.False(string.IsNullOrEmpty(fees.ErrorMessage));
            Assert.Null(accessories.CreateRowFromObject(accessory));
            Assert.False(string.IsNullOrEmpty(accessories.ErrorMessage));
        }
    }

    /// <summary>
    /// The price item's XML export writes its fee and accessory lines with the id of the fee or
    /// accessory item, which its import (ImportFees, ImportAccessories) requires to find them.
    /// </summary>
    [Fact]
    public void ExportedFeeAndAccessoryLinesKeepTheItemTheyReferTo()
    {
        MainApplication application = new MainApplication();
        System.Xml.XmlDocument document = new System.Xml.XmlDocument();
        System.Xml.XmlNode node;
        FeeItem fee = new FeeItem(application);
        fee.Poplatek_ID = Guid.NewGuid();
        Assert.True(fee.ExportToXml(document, out node));
        Assert.Equal(fee.Poplatek_ID.ToString(), node["Poplatek_ID"].InnerText);

        valdatra.AgendaAccessory accessory = new valdatra.AgendaAccessory(application);
        accessory.Prislusenstvi_ID = Guid.NewGuid();
        Assert.True(accessory.ExportToXml(document, out node));
        Assert.Equal(accessory.Prislusenstvi_ID.ToString(), node["Prislusenstvi_ID"].InnerText);
    }
}
