/*
 * Entity Framework context for the Online entities, built from the SqliteConnect connection string
 * in the app configuration; each adapter creates and disposes one per call.
 */
using QuanoVio.CephPro.Entity;
using System.Data.Entity;


namespace QuanoVio.CephPro.DBRecordLib
{
    public class SQliteDbContext : DbContext
    {
        /// <summary>
        /// The name= form makes EF require a connectionStrings entry with that name and fail rather
        /// than build a default connection.
        /// </summary>
        public SQliteDbContext()
            : base(@"name = SqliteConnect")
        {            
        }

        // 远程
        public virtual DbSet<OnlineUser> OnlineUsers { get; set; }
        public virtual DbSet<OnlineImage> OnlineImages { get; set; }
        public virtual DbSet<OnlinePatient> OnlinePatients { get; set; }
        public virtual DbSet<OnlineQuestion> OnlineQuestions { get; set; }
        public virtual DbSet<OnlineReply> OnlineReplys { get; set; }
        public virtual DbSet<OnlineReplyImage> OnlineReplyImages { get; set; }
        
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Each of the six entity types is registered with default conventions and no extra
            // mapping.
            modelBuilder.Entity<OnlineUser>();
            modelBuilder.Entity<OnlineImage>();
            modelBuilder.Entity<OnlinePatient>();
            modelBuilder.Entity<OnlineQuestion>();
            modelBuilder.Entity<OnlineReply>();
            modelBuilder.Entity<OnlineReplyImage>();
        }        
    }
}
