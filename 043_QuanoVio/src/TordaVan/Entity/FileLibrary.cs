/*
 * Maps rows of the file_library table to objects through SqlSugar attributes. The class attribute
 * binds the table, and each property attribute binds one column by its exact name. Several columns
 * set an explicit type and nullability, which SqlSugar applies when it creates the table from this
 * class.
 */
using SqlSugar;
using System;

namespace TordaVan.Entity
{
    [SugarTable("file_library")]
    public class FileLibrary
    {
        /// <summary>
        /// The primary key is a fixed-width char(60) column. CreateUserId and UpdateUserId use the
        /// same width, so they can hold values of the same form as Id.
        /// </summary>
        [SugarColumn(ColumnName="id",ColumnDataType = " char(60) " , IsPrimaryKey = true)]
        public string Id { get; set; }

        [SugarColumn(ColumnName="library_name", IsNullable = true , ColumnDataType = " varchar(500) ")]
        public string LibraryName { get; set; }

        /// <summary>
        /// LibraryRoot and LibraryBucket set no IsNullable, so SqlSugar's code-first creates them
        /// NOT NULL, unlike LibraryName and Username beside them.
        /// </summary>
        [SugarColumn(ColumnName="library_root" , ColumnDataType = " varchar(500) ")]
        public string LibraryRoot { get; set; }

        [SugarColumn(ColumnName="library_bucket" , ColumnDataType = " varchar(500) ")]
        public string LibraryBucket { get; set; }

        [SugarColumn(ColumnName="username", IsNullable = true , ColumnDataType = " varchar(500) ")]
        public string Username { get; set; }

        [SugarColumn(ColumnName="password", IsNullable = true , ColumnDataType = " varchar(500) ")]
        public string Password { get; set; }

        /// <summary>
        /// This is a non-nullable int, so an object that never sets it writes 0.
        /// </summary>
        [SugarColumn(ColumnName="library_type")]
        public int LibraryType { get; set; }

        [SugarColumn(ColumnName="is_delete")]
        public int IsDelete { get; set; }

        [SugarColumn(ColumnName="createtime", IsNullable = true)]
        public DateTime? Createtime { get; set; }

        [SugarColumn(ColumnName="updatetime", IsNullable = true)]
        public DateTime? Updatetime { get; set; }

        [SugarColumn(ColumnName="create_user_id", IsNullable = true , ColumnDataType = " char(60) ")]
        public string CreateUserId { get; set; }

        [SugarColumn(ColumnName="update_user_id", IsNullable = true , ColumnDataType = " char(60) ")]
        public string UpdateUserId { get; set; }

    }
}
