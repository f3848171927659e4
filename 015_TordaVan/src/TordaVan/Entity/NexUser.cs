/*
 * SqlSugar entity for the NexUser table, keyed by nullable int UserId, holding per row a user
 * name, password text, creation time and KeepPassword flag.
 */
using System;
using SqlSugar;

namespace TordaVan.Entity
{
    [SugarTable("NexUser")]
    public class NexUser
    {
        [SugarColumn(ColumnName = "UserId", IsPrimaryKey = true)]
        public int? UserId { get; set; }

        [SugarColumn(ColumnName = "UserName")]
        public string UserName { get; set; }

        [SugarColumn(ColumnName = "Password")]
        public string Password { get; set; }

        [SugarColumn(ColumnName = "CreationTime")]
        public DateTime CreationTime { get; set; }

        [SugarColumn(ColumnName = "KeepPassword")]
        public bool KeepPassword { get; set; }
    }
}
