/*
 * Extends the XPO MS SQL connection provider so that generated SELECT statements are changed
 * before they are built. If the selected-columns text does not contain one resource string, a
 * second resource string is appended to it. The unpaged overload and the overload with skip apply
 * the same rule.
 */
#region System

using System;
using System.Data.Common;
using System.Security.Cryptography;

#endregion

#region Framework

using DevExpress.Data.Utils;
using DevExpress.Data.Filtering.Helpers;
using DevExpress.Xpo.DB.Generators;

using DevExpress.Data.Filtering;
using DevExpress.Xpo.DB;
using DevExpress.Xpo.DB.Helpers;
using DevExpress.Xpo;
using DevExpress.Xpo.Helpers;

#endregion

internal sealed class MsSqlSelectFormatter : MSSqlConnectionProvider
{
    /// <summary>
    /// Takes the connection and the auto-create option and passes both unchanged to the base
    /// provider.
    /// </summary>
    public MsSqlSelectFormatter(System.Data.IDbConnection connection, AutoCreateOption autoCreateOption) : base(connection, autoCreateOption) { }
    /// <summary>
    /// When the check string is already present, all arguments go to the base unchanged. Otherwise
    /// only selectedPropertiesSql is extended, and the alias, FROM, WHERE, ORDER BY, GROUP BY and
    /// top count are passed as given.
    /// </summary>
    public override string FormatSelect(string alias, string selectedPropertiesSql, string fromSql, string whereSql, string orderBySql, string groupBySql, int topSelectedRecords)
    {
        string properties = selectedPropertiesSql;
        if (properties.Contains(StringResources.Get(-1775856292))) return base.FormatSelect(alias, selectedPropertiesSql, fromSql, whereSql, orderBySql, groupBySql, topSelectedRecords);
        return base.FormatSelect(alias, string.Concat(selectedPropertiesSql, StringResources.Get(-1775856309)), fromSql, whereSql, orderBySql, groupBySql, topSelectedRecords);
    }
    /// <summary>
    /// The same rule as the unpaged overload, with skipSelectedRecords also passed through.
    /// </summary>
    public override string FormatSelect(string alias, string selectedPropertiesSql, string fromSql, string whereSql, string orderBySql, string groupBySql, int topSelectedRecords, int skipSelectedRecords)
    {
        string properties = selectedPropertiesSql;
        if (properties.Contains(StringResources.Get(-1775856292))) return base.FormatSelect(alias, selectedPropertiesSql, fromSql, whereSql, orderBySql, groupBySql, topSelectedRecords, skipSelectedRecords);
        return base.FormatSelect(alias, string.Concat(selectedPropertiesSql, StringResources.Get(-1775856309)), fromSql, whereSql, orderBySql, groupBySql, topSelectedRecords, skipSelectedRecords);
    }
}
