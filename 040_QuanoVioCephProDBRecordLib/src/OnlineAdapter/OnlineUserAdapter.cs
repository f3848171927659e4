/*
 * Reads and updates OnlineUser rows in the local SQLite store, opening and disposing a
 * SQliteDbContext on every call so returned users are detached. Expert lists filter by UserType
 * and IsEnable, with one variant also requiring the Authenticated state. Login state lives in
 * IsActive: CreateOnlineUser makes the given user the active one, GetActiveOnlineUser reads it
 * back and Logout clears it, while UpateUserActiveStatus ties IsEnable to the authentication
 * state. Errors are logged and come back as null for lookups and 0 for writes.
 */
using System;
using System.Collections.Generic;
using QuanoVio.CephPro.Entity;
using System.Linq;
namespace QuanoVio.CephPro.DBRecordLib.OnlineAdapter
{
    public class OnlineUserAdapter
    {
        private static readonly NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Only enabled experts whose UserState is Authenticated; null, not an empty list, signals
        /// a failed query.
        /// </summary>
        public IEnumerable<OnlineUser> GetAuthenticatedExperts()
        {
            try
            {
                List<OnlineUser> onlineUsers;
                using (var context = new SQliteDbContext())
                {
                    onlineUsers = context.OnlineUsers.Where(x => x.UserState == UserStateEnum.Authenticated && x.UserType == UserTypeEnum.Expert && x.IsEnable == true).ToList();
                }
                return onlineUsers;
            }
            catch (Exception ex)
            {
                logger.Error(ex, "获取专家列表失败");
                return null;
            }
        }

        /// <summary>
        /// Same as GetAuthenticatedExperts without the UserState filter, so enabled experts in any
        /// state are included while disabled ones are not.
        /// </summary>
        public IEnumerable<OnlineUser> GetAllExperts()
        {
            try
            {
                List<OnlineUser> onlineUsers;
                using (var context = new SQliteDbContext())
                {
                    onlineUsers = context.OnlineUsers.Where(x =>  x.UserType == UserTypeEnum.Expert && x.IsEnable == true).ToList();
                }
                return onlineUsers;
            }
            catch (Exception ex)
            {
                logger.Error(ex, "获取专家列表失败");
                return null;
            }
        }

        /// <summary>
        /// Plain insert with no existence check; UpdateUserInfo covers rows that may already exist.
        /// </summary>
        public int InsertExpert(OnlineUser user)
        {
            try
            {
                int saveCount;
                using (var context = new SQliteDbContext())
                {
                    context.OnlineUsers.Add(user);
                    saveCount = context.SaveChanges();
                }
                return saveCount;
            }
            catch (Exception ex)
            {
                logger.Error(ex, "插入专家记录失败");
                return 0;
            }
        }

        /// <summary>
        /// Upserts by OnLineUserId: a new user is added whole, while an existing row gets only the
        /// profile, type, state and timestamp fields below; its UserName, Password and IsActive
        /// stay as they were.
        /// </summary>
        public int UpdateUserInfo(OnlineUser onlineUser)
        {
            try
            {
                int saveCount;
                using (var context = new SQliteDbContext())
                {
                    var find = context.OnlineUsers.FirstOrDefault(x => x.OnLineUserId == onlineUser.OnLineUserId);
                    if (find == null)
                    {
                        context.OnlineUsers.Add(onlineUser);
                    }
                    else
                    {
                        find.UserImage = onlineUser.UserImage;
                        find.RealName = onlineUser.RealName;
                        find.AvatarImage = onlineUser.AvatarImage;
                        find.HospitalName = onlineUser.HospitalName;
                        find.Department = onlineUser.Department;
                        find.DoctorTitle = onlineUser.DoctorTitle;
                        find.Major = onlineUser.Major;
                        find.SelfDescription = onlineUser.SelfDescription;
                        find.CreationTime = onlineUser.CreationTime;
                        find.IsEnable = onlineUser.IsEnable;
                        find.UpdateTime = onlineUser.UpdateTime;
                        find.Gender = onlineUser.Gender;
                        find.TitlesStr = onlineUser.TitlesStr;
                        find.UserType = onlineUser.UserType;
                        find.PhoneNumber = onlineUser.PhoneNumber;
                        find.UserState = onlineUser.UserState;
                    }
                    saveCount = context.SaveChanges();
                }
                return saveCount;
            }
            catch (Exception ex)
            {
                logger.Error(ex, "更新专家记录失败");
                return 0;
            }
        }

        /// <summary>
        /// Returns the first user flagged both IsActive and IsEnable, or null when there is none or
        /// the query fails.
        /// </summary>
        public OnlineUser GetActiveOnlineUser()
        {
            try
            {
                OnlineUser onlineUser;
                using (var context = new SQliteDbContext())
                {
                    onlineUser = context.OnlineUsers.Where(x => x.IsActive == true && x.IsEnable == true).FirstOrDefault();
                }
                return onlineUser;
            }
            catch (Exception ex)
            {
                logger.Error(ex, "获取online用户信息失败");
                return null;
            }
        }

        public OnlineUser GetOnlineUserById(long onlineUserId)
        {
            try
            {
                OnlineUser onlineUser;
                using (var context = new SQliteDbContext())
                {
                    onlineUser = context.OnlineUsers.Where(x => x.OnLineUserId == onlineUserId).FirstOrDefault();
                }
                return onlineUser;
            }
            catch (Exception ex)
            {
                logger.Error(ex, "获取online用户信息失败");
                return null;
            }
        }

        /// <summary>
        /// Makes onlineUser the active login: an active user with another id is deactivated,
        /// onlineUser is updated or inserted, and both changes go through the single SaveChanges
        /// below, so the count can include the deactivated row.
        /// </summary>
        public int CreateOnlineUser(OnlineUser onlineUser)
        {
            var saveCount = 0;
            try
            {
                using (var context = new SQliteDbContext())
                {
                    // Only the first row with IsActive set is considered, so with several active
                    // rows only that one is cleared.
                    var activeUser = context.OnlineUsers.FirstOrDefault(x => x.IsActive == true);
                    if (activeUser != null && activeUser.OnLineUserId != onlineUser.OnLineUserId)
                    {
                        activeUser.IsActive = false;
                    }
                    // When the incoming user is already the active one it is updated in place;
                    // this copies login fields such as UserName and Password but none of the
                    // profile fields UpdateUserInfo sets, such as Department, Major or images.
                    if (activeUser != null && activeUser.OnLineUserId == onlineUser.OnLineUserId)
                    {
                        activeUser.IsActive = onlineUser.IsActive;
                        activeUser.UserName = onlineUser.UserName;
                        activeUser.Password = onlineUser.Password;
                        activeUser.RealName = onlineUser.RealName;
                        activeUser.PhoneNumber = onlineUser.PhoneNumber;
                        activeUser.HospitalName = onlineUser.HospitalName;
                        activeUser.UserType = onlineUser.UserType;
                        activeUser.Gender = onlineUser.Gender;
                        activeUser.UserState = onlineUser.UserState;
                        activeUser.CreationTime = onlineUser.CreationTime;
                        activeUser.UpdateTime = onlineUser.UpdateTime;
                        activeUser.IsEnable = onlineUser.IsEnable;
                    }
                    else
                    {
                        // Otherwise the user is looked up by id: a new user is added whole, an
                        // existing one gets the same subset of fields as the branch above.
                        var find = context.OnlineUsers.FirstOrDefault(x => x.OnLineUserId == onlineUser.OnLineUserId);
                        if (find == null)
                        {
                            context.OnlineUsers.Add(onlineUser);
                        }
                        else
                        {
                            find.IsActive = onlineUser.IsActive;
                            find.UserName = onlineUser.UserName;
                            find.Password = onlineUser.Password;
                            find.RealName = onlineUser.RealName;
                            find.PhoneNumber = onlineUser.PhoneNumber;
                            find.HospitalName = onlineUser.HospitalName;
                            find.UserType = onlineUser.UserType;
                            find.Gender = onlineUser.Gender;
                            find.UserState = onlineUser.UserState;
                            find.CreationTime = onlineUser.CreationTime;
                            find.UpdateTime = onlineUser.UpdateTime;
                            find.IsEnable = onlineUser.IsEnable;
                        }
                    }
                    
                    saveCount = context.SaveChanges();
                }
                return saveCount;
            }
            catch (Exception ex)
            {
                logger.Error(ex, "新建Online用户失败");
                return 0;
            }
        }

        /// <summary>
        /// IsEnable becomes true only for Authenticated and false for every other state, which also
        /// takes the user off both expert lists. If no row has that id the property set throws,
        /// which is logged and returned as 0.
        /// </summary>
        public int UpateUserActiveStatus(long onlineUserId, UserStateEnum userState)
        {
            try
            {
                int saveCount;
                using (var context = new SQliteDbContext())
                {
                    var onlineUser = context.OnlineUsers.FirstOrDefault(x => x.OnLineUserId == onlineUserId);
                    onlineUser.UserState = userState;
                    if (userState == UserStateEnum.Authenticated)
                    {
                        onlineUser.IsEnable = true;
                    }
                    else
                    {
                        onlineUser.IsEnable = false;
                    }
                    saveCount = context.SaveChanges();
                }
                return saveCount;
            }
            catch (Exception ex)
            {
                logger.Error(ex, "更新用户状态失败");
                return 0;
            }
        }

        /// <summary>
        /// Clears only IsActive, leaving IsEnable and UserState untouched, so GetActiveOnlineUser
        /// stops returning this user; an unknown id ends in the logged 0 path as in
        /// UpateUserActiveStatus.
        /// </summary>
        public int Logout(long onlineUserId)
        {
            try
            {
                int saveCount;
                using (var context = new SQliteDbContext())
                {
                    var onlineUser = context.OnlineUsers.FirstOrDefault(x => x.OnLineUserId == onlineUserId);
                    onlineUser.IsActive = false;
                    saveCount = context.SaveChanges();
                }
                return saveCount;
            }
            catch (Exception ex)
            {
                logger.Error(ex, "更新用户状态失败");
                return 0;
            }
        }
    }
}
