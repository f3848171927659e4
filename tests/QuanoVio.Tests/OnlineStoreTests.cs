using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using QuanoVio.CephPro.DBRecordLib;
using QuanoVio.CephPro.DBRecordLib.OnlineAdapter;
using QuanoVio.CephPro.Entity;
using Xunit;

namespace QuanoVio.Tests
{
    /// <summary>
    /// The cloud consultation's local store (040) through its adapters, on a fresh SqliteConnect
    /// file (|DataDirectory| in a temp folder) whose tables EF makes on first use.
    /// </summary>
    public class OnlineStoreTests : IDisposable
    {
        private readonly string dir = SeparatePrograms.TempDir();
        private readonly OnlineUserAdapter users = new OnlineUserAdapter();
        private readonly OnlinePatientAdapter patients = new OnlinePatientAdapter();
        private readonly OnlineQuestionAdapter questions = new OnlineQuestionAdapter();
        private readonly OnlineImageAdapter images = new OnlineImageAdapter();
        private readonly OnlineReplyAdapter replies = new OnlineReplyAdapter();
        private readonly OnlineReplyImageAdapter replyImages = new OnlineReplyImageAdapter();

        public OnlineStoreTests()
        {
            AppDomain.CurrentDomain.SetData("DataDirectory", dir);
            // EF runs the initializer once a process for a connection string: each test's new file gets it here.
            using (var db = new SQliteDbContext()) db.Database.Initialize(true);
        }

        public void Dispose()
        {
            AppDomain.CurrentDomain.SetData("DataDirectory", null);
            Directory.Delete(dir, true);
        }

        private static OnlineUser User(long id, UserTypeEnum type = UserTypeEnum.Normal, UserStateEnum state = UserStateEnum.Authenticated)
            => new OnlineUser { OnLineUserId = id, UserName = "u" + id, RealName = "User " + id, UserType = type, UserState = state, IsEnable = true, IsActive = true, CreationTime = DateTime.Now, UpdateTime = DateTime.Now };

        private static OnlineQuestion Question(string id, string patientId, long userId, long expertId, DateTime latest)
            => new OnlineQuestion { ID = id, PatientID = patientId, RefOnlineUserID = userId, RefOnlineExpertID = expertId, RecordID = "R-" + id, CreateTime = latest, LatestReplyTime = latest, RecordCreateTime = latest, VisitTime = latest };

        private static OnlineReply Reply(string id, string questionId, long sender, long receiver, DateTime at)
            => new OnlineReply { ID = id, QuestionID = questionId, SenderID = sender, ReceiverID = receiver, CreateTime = at, ReplyNote = "note " + id };

        private void Patient(string id) => patients.CreatePatient(new OnlinePatient { ID = id, Code = "C-" + id, Name = "Patient " + id, Birth = new DateTime(2010, 5, 1), FirstVisitTime = DateTime.Today, RecentVisitTime = DateTime.Today });

        [Fact]
        public void KeepsOneSignedInUser()
        {
            Assert.Equal(1, users.CreateOnlineUser(User(1)));
            users.CreateOnlineUser(User(2));

            Assert.Equal(2, users.GetActiveOnlineUser().OnLineUserId);
            Assert.False(users.GetOnlineUserById(1).IsActive);
            Assert.Equal("User 1", users.GetOnlineUserById(1).RealName);

            users.Logout(2);
            Assert.Null(users.GetActiveOnlineUser());
        }

        [Fact]
        public void ListsExpertsByTheirState()
        {
            users.InsertExpert(User(10, UserTypeEnum.Expert));
            users.InsertExpert(User(11, UserTypeEnum.Expert, UserStateEnum.Reviewing));
            users.InsertExpert(User(12));
            Assert.Equal(new long[] { 10 }, users.GetAuthenticatedExperts().Select(u => u.OnLineUserId));
            Assert.Equal(new long[] { 10, 11 }, users.GetAllExperts().Select(u => u.OnLineUserId).OrderBy(i => i));

            users.UpateUserActiveStatus(11, UserStateEnum.Authenticated);
            users.UpateUserActiveStatus(10, UserStateEnum.Rejected);
            Assert.Equal(new long[] { 11 }, users.GetAllExperts().Select(u => u.OnLineUserId));
        }

        [Fact]
        public void SavesAndUpdatesAPatient()
        {
            var patient = new OnlinePatient { ID = "p1", Code = "C-1", Name = "Li", Age = 12, Birth = new DateTime(2012, 3, 4), FirstVisitTime = DateTime.Today, RecentVisitTime = DateTime.Today };
            Assert.Equal(1, patients.CreateOrUpdatePatient(patient));
            patient.Name = "Li Lei";
            patients.CreateOrUpdatePatient(patient);

            var read = patients.GetPatientByCode("C-1");
            Assert.Equal("Li Lei", read.Name);
            Assert.Equal(new DateTime(2012, 3, 4), read.Birth);
            Assert.Equal("p1", patients.GetPatientByID("p1").ID);
            Assert.Equal(0, patients.CreateNonemptyPatient(patient));
        }

        [Fact]
        public void SavesAQuestionWithItsImages()
        {
            users.CreateOnlineUser(User(1));
            Patient("p1");
            var question = Question("q1", "p1", 1, 10, DateTime.Now);
            question.IsTemporary = true;
            question.Images.Add(new OnlineImage { ID = "i0", QuestionID = "q1", CreateTime = DateTime.Now });
            Assert.Equal(1, questions.CreateOrUpdateQuestion(question));   // the question row only
            Assert.Equal(2, images.CreateImages(new List<OnlineImage>
            {
                new OnlineImage { ID = "i1", QuestionID = "q1", ImagePath = "a.jpg", CreateTime = DateTime.Now },
                new OnlineImage { ID = "i2", QuestionID = "q1", ImagePath = "b.jpg", CreateTime = DateTime.Now },
            }));

            Assert.Equal(new[] { "a.jpg", "b.jpg" }, images.GetImagesByQuestionID("q1").Select(i => i.ImagePath).OrderBy(p => p));
            Assert.Equal("p1", patients.GetPatientByQuestionID("q1").ID);
            Assert.Equal("q1", questions.GetQuestionCacheByRecordId(1, "R-q1").ID);
            Assert.Null(questions.GetQuestionCacheByRecordId(2, "R-q1"));
        }

        [Fact]
        public void SavesAReplyWithItsImages()
        {
            var at = DateTime.Now;
            questions.CreateOrUpdateQuestion(Question("q1", "p1", 1, 10, at));
            replies.CreateOrUpdateReply(Reply("r1", "q1", 10, 1, at));
            replyImages.CreateImages(new List<OnlineReplyImage>
            {
                new OnlineReplyImage { ID = "ri1", ReplyID = "r1", ImagePath = "x.jpg", CreateTime = at },
                new OnlineReplyImage { ID = "ri2", ReplyID = "r1", ImagePath = "y.jpg", CreateTime = at },
            });

            Assert.Equal(2, replyImages.GetImagesByQuestionID("r1").Count);
            var reply = replies.GetReplyList("q1").Single();
            Assert.Equal(new[] { "x.jpg", "y.jpg" }, reply.Images.Select(i => i.ImagePath).OrderBy(p => p));
            Assert.Equal("note r1", replies.GetReplyById("r1").ReplyNote);
        }

        [Fact]
        public void ListsQuestionsByAnswerStateInPages()
        {
            var t = DateTime.Now.AddHours(-5);
            users.CreateOnlineUser(User(1));
            users.InsertExpert(User(10, UserTypeEnum.Expert));
            foreach (var p in new[] { "p1", "p2", "p3" }) Patient(p);
            questions.CreateOrUpdateQuestion(Question("q1", "p1", 1, 10, t.AddHours(1)));   // no reply yet
            questions.CreateOrUpdateQuestion(Question("q2", "p2", 1, 10, t.AddHours(2)));   // the expert answered
            replies.CreateOrUpdateReply(Reply("r2", "q2", 10, 1, t.AddHours(2)));
            questions.CreateOrUpdateQuestion(Question("q3", "p3", 1, 10, t.AddHours(3)));   // no reply yet
            images.CreateImage(new OnlineImage { ID = "i3", QuestionID = "q3", CreateTime = t });

            var page1 = questions.GetQuestionDisplayLists(1, 1, 1, out int total, "", AnswerStateEnum.Unanswered);
            var page2 = questions.GetQuestionDisplayLists(1, 2, 1, out _, "", AnswerStateEnum.Unanswered);
            Assert.Equal(2, total);
            Assert.Equal("q3", page1.Single().QuestionList.Single().ID);                      // latest first
            Assert.Equal("i3", page1.Single().QuestionList.Single().Images.Single().ID);
            Assert.Equal(10, page1.Single().RefOnlineUser.OnLineUserId);
            Assert.Equal("q1", page2.Single().QuestionList.Single().ID);

            var answered = questions.GetQuestionDisplayLists(1, 1, 10, out total, "", AnswerStateEnum.Answered);
            Assert.Equal("p2", answered.Single().RefPatient.ID);
            var asking = questions.GetQuestionDisplayLists(10, 1, 10, out total, "User 1", AnswerStateEnum.Asking);
            Assert.Equal(new[] { "q1", "q3" }, asking.SelectMany(d => d.QuestionList).Select(q => q.ID).OrderBy(i => i));
            Assert.All(asking, d => Assert.Equal(1, d.RefOnlineUser.OnLineUserId));   // the expert sees the askers
            Assert.Equal(AnswerStateEnum.Answered, questions.GetQuestionAnswerState("q2", 1));
            Assert.Equal(AnswerStateEnum.Asking, questions.GetQuestionAnswerState("q2", 10));
        }
    }
}
