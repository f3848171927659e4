/*
 * Maps the mechanism table through SqlSugar, with Id as the primary key and each property bound to
 * its named column. ParentId is a plain string column, and this class does not check that it names
 * an existing row.
 */
using SqlSugar;
using System;

namespace TordaVan.Entity
{
    [SugarTable("mechanism")]
    public class Mechanism
    {
        [SugarColumn(ColumnName="id" , IsPrimaryKey = true)]
        public string Id { get; set; }

        [SugarColumn(ColumnName="parent_id")]
        public string ParentId { get; set; }

        [SugarColumn(ColumnName="mechanism_name")]
        public string MechanismName { get; set; }

        [SugarColumn(ColumnName="mechanism_address")]
        public string MechanismAddress { get; set; }

        [SugarColumn(ColumnName="mechanism_license")]
        public string MechanismLicense { get; set; }

        [SugarColumn(ColumnName="createtime")]
        public DateTime? Createtime { get; set; }

        [SugarColumn(ColumnName="updatetime")]
        public DateTime? Updatetime { get; set; }

        [SugarColumn(ColumnName="is_delete")]
        public int? IsDelete { get; set; }

        [SugarColumn(ColumnName="create_user_id")]
        public string CreateUserId { get; set; }

        [SugarColumn(ColumnName="update_user_id")]
        public string UpdateUserId { get; set; }

    }
}
