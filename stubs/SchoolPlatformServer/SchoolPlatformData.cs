// Stands in for the school platform's data: the in-memory users, units, classes, messages, app entrances,
// static files and portraits the stand-in server answers from (and changes, as the app calls it).
using System;
using System.Collections.Generic;

namespace SchoolPlatform
{
    public class SchoolPlatformData
    {
        public List<PlatformUser> Users { get; set; } = new List<PlatformUser>();

        /// <summary>AppEntrance: entrance key → format string ({0} message Id, {1} its Name).</summary>
        public Dictionary<string, string> AppEntrance { get; set; } = new Dictionary<string, string>();

        /// <summary>Files under /Static/, keyed by the path after it (e.g. "covers/math_CARD_COVER.png").</summary>
        public Dictionary<string, byte[]> StaticFiles { get; set; } = new Dictionary<string, byte[]>();

        /// <summary>Uploaded portrait images by portrait id.</summary>
        public Dictionary<string, byte[]> Portraits { get; set; } = new Dictionary<string, byte[]>();

        /// <summary>The mini-app repository: a folder of package zips (each with its app.json); null serves an empty list.</summary>
        public string MiniappFolder { get; set; }

        /// <summary>A 1×1 PNG for the default covers and icons.</summary>
        public static readonly byte[] TinyPng = Convert.FromBase64String(
            "iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mP8z8DwHwAFBQIAX8jx0gAAAABJRU5ErkJggg==");

        /// <summary>The small data set of a hand start: a student and a teacher (password 123456), one unit, one class, one message.</summary>
        public static SchoolPlatformData CreateDefault(string miniappFolder = null)
        {
            var unit = new PlatformInstitution
            {
                InstitutionId = "inst-1",
                InstitutionName = "First School",
                Units = new List<PlatformUnit> { new PlatformUnit { UnitId = "unit-1", DisplayName = "Grade 1" } }
            };
            var data = new SchoolPlatformData { MiniappFolder = miniappFolder };
            foreach (var name in new[] { "student", "teacher" })
            {
                data.Users.Add(new PlatformUser
                {
                    UserName = name,
                    Password = "123456",
                    DisplayName = name,
                    Birthday = new DateTime(2010, 1, 1),
                    Gender = "M",
                    Institutions = new List<PlatformInstitution> { unit },
                    TeachingClasses = new List<PlatformTeachingClass>
                    {
                        new PlatformTeachingClass { Id = "class-1", Name = "Math 1", Cover = "covers\\math", CreateTime = new DateTime(2026, 9, 1), SubjectName = "Math", SubjectCode = "MATH" }
                    },
                    Messages = new List<PlatformMessage>
                    {
                        new PlatformMessage { Id = "msg-1", Name = "Math 1", Summary = "Class begins", UpdateTime = new DateTime(2026, 9, 1, 8, 0, 0), Icon = "icons\\class", OrderCount = 1, IsShowRemind = true, Entrance = "ClassBegin" }
                    }
                });
            }
            data.AppEntrance["ClassBegin"] = "miniapp://student-class-begin/?id={0}&title={1}";
            data.StaticFiles["covers/math_CARD_COVER.png"] = TinyPng;
            data.StaticFiles["icons/class_AVATAR_SMALL.png"] = TinyPng;
            return data;
        }
    }

    public class PlatformUser
    {
        public string UserName { get; set; }
        public string Password { get; set; }
        public string DisplayName { get; set; }
        public DateTime Birthday { get; set; }
        public string Gender { get; set; }
        /// <summary>Portrait id (a key of SchoolPlatformData.Portraits), or null.</summary>
        public string Portrait { get; set; }
        public List<PlatformInstitution> Institutions { get; set; } = new List<PlatformInstitution>();
        public List<PlatformTeachingClass> TeachingClasses { get; set; } = new List<PlatformTeachingClass>();
        /// <summary>Answered by MyCommand and TeacherCommand alike.</summary>
        public List<PlatformMessage> Messages { get; set; } = new List<PlatformMessage>();
        /// <summary>The unit last chosen through LogonUnit.</summary>
        public string UnitId { get; set; }
    }

    public class PlatformInstitution
    {
        public string InstitutionId { get; set; }
        public string InstitutionName { get; set; }
        public List<PlatformUnit> Units { get; set; } = new List<PlatformUnit>();
    }

    public class PlatformUnit
    {
        public string UnitId { get; set; }
        public string DisplayName { get; set; }
    }

    public class PlatformTeachingClass
    {
        public string Id { get; set; }
        public string Name { get; set; }
        /// <summary>Cover key; the app shows {host}/Static/{Cover}_CARD_COVER.png.</summary>
        public string Cover { get; set; }
        public DateTime CreateTime { get; set; }
        public string SubjectName { get; set; }
        public string SubjectCode { get; set; }
        public bool IsCollected { get; set; }
    }

    public class PlatformMessage
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string Summary { get; set; }
        public DateTime? UpdateTime { get; set; }
        /// <summary>Icon key; the app shows {host}/Static/{Icon}_AVATAR_SMALL.png.</summary>
        public string Icon { get; set; }
        public int OrderCount { get; set; }
        public bool IsShowRemind { get; set; }
        public bool IsTop { get; set; }
        /// <summary>A key of SchoolPlatformData.AppEntrance.</summary>
        public string Entrance { get; set; }
    }
}
