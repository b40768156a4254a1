/*
 * Keeps the user's profile as properties that raise change notifications, stores it as JSON in
 * secure storage, and manages a portrait kept as a zip package plus one extracted image in the app
 * database folder. ReloadUserInfoAsync fetches the profile and, only when the portrait id changed
 * or either portrait file is missing, downloads the portrait bytes. It hands them to SavePortrait,
 * which writes the zip, extracts its largest entry and records the id and paths; SaveAsync then
 * persists everything. SaveAsync stores the two paths relative and LoadAsync turns them back into
 * absolute paths, so the two must change together. CreatePortraitData builds such a zip of resized
 * images from raw bytes, and GetPictureId makes a slash-separated id for it.
 */
using Tallara.Mobile.Core.Dependency;
using Tallara.Mobile.Services;
using Tallara.Mobile.ViewModels;
using Tallara.Mobile.WisdomClassroom.ClientApi.User;
using Newtonsoft.Json;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.Processing;
using SkiaSharp;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading.Tasks;

using PlatformServices = Tallara.Mobile.Core.Dependency.DependencyResolver;

namespace Tallara.Mobile.WisdomClassroom.Pages
{
    public class UserInfoModel : BaseModel, IUserInfoModel
    {
        private string _DisplayName;
        /// <summary>
        /// The JsonProperty names are the keys of the JSON written by SaveAsync and read by
        /// LoadAsync, so renaming one makes LoadAsync miss a value saved under the old key.
        /// </summary>
        [JsonProperty(PropertyName = "displayName")]
        public string DisplayName
        {
            set
            {
                this._DisplayName = value;
                RaisePropertyChanged(() => this.DisplayName);
            }
            get
            {
                return this._DisplayName;
            }
        }

        /// <summary>
        /// Birthday is a non-nullable DateTime, so stored JSON without this key loads as
        /// default(DateTime).
        /// </summary>
        private DateTime _Birthday;
        [JsonProperty(PropertyName = "birthday")]
        public DateTime Birthday { 
            set 
            {
                this._Birthday = value;
                RaisePropertyChanged(() => this.Birthday);
            } 
            get 
            {
                return this._Birthday;
            }
        }

        private string _Gender;
        [JsonProperty(PropertyName = "gender")]
        public string Gender 
        { 
            set
            {
                this._Gender = value;
                RaisePropertyChanged(() => this.Gender);
            } 
            get 
            {
                return this._Gender;
            }
        }

        /// <summary>
        /// Holds an absolute path in memory but is written relative to the environment root by
        /// SaveAsync, and made absolute again by LoadAsync.
        /// </summary>
        private string _PortraitPath;
        [JsonProperty(PropertyName = "portraitPath")]
        public string PortraitPath
        { 
            set 
            {
                this._PortraitPath = value;
                RaisePropertyChanged(() => this.PortraitPath);
            } 
            get 
            {
                return this._PortraitPath;
            }
        }

        /// <summary>
        /// Path of the zip package that the portrait image in PortraitPath was extracted from.
        /// </summary>
        private string _PortraitDataPackage;
        [JsonProperty(PropertyName = "portraitDataPackage")]
        public string PortraitDataPackage 
        { 
            set
            {
                this._PortraitDataPackage = value;
                RaisePropertyChanged(() => this.PortraitDataPackage);
            } 
            get 
            {
                return this._PortraitDataPackage;
            }
        }

        /// <summary>
        /// Portrait id of the files currently on disk; ReloadUserInfoAsync compares it with the
        /// server's id to decide whether to download again.
        /// </summary>
        private string _PortraitId;
        [JsonProperty(PropertyName = "portraitId")]
        public string PortraitId 
        { 
            set
            {
                this._PortraitId = value;
                RaisePropertyChanged(() => this.PortraitId);
            } 
            get 
            {
                return this._PortraitId;
            }
        }

        private string _RoleName;
        [JsonProperty(PropertyName = "roleName")]
        public string RoleName
        {
            set
            {
                this._RoleName = value;
                RaisePropertyChanged(() => this.RoleName);
            }
            get
            {
                return this._RoleName;
            }
        }

        private string _InstitutionId;
        [JsonProperty(PropertyName = "institutionId")]
        public string InstitutionId
        {
            set
            {
                this._InstitutionId = value;
                RaisePropertyChanged(() => this.InstitutionId);
            }
            get
            {
                return this._InstitutionId;
            }
        }

        private string _InstitutionName;
        [JsonProperty(PropertyName = "institutionName")]
        public string InstitutionName
        {
            set
            {
                this._InstitutionName = value;
                RaisePropertyChanged(() => this.InstitutionName);
            }
            get
            {
                return this._InstitutionName;
            }
        }

        private string _UnitId;
        [JsonProperty(PropertyName = "unitId")]
        public string UnitId
        {
            set
            {
                this._UnitId = value;
                RaisePropertyChanged(() => this.UnitId);
            }
            get
            {
                return this._UnitId;
            }
        }

        private string _UnitName;
        [JsonProperty(PropertyName = "unitName")]
        public string UnitName
        {
            set
            {
                this._UnitName = value;
                RaisePropertyChanged(() => this.UnitName);
            }
            get
            {
                return this._UnitName;
            }
        }

        /// <summary>
        /// Both files live directly under AppDatabaseRootPath with fixed names, so each new
        /// portrait overwrites the previous zip and image.
        /// </summary>
        private const string UserAvatarDataPackageFileName = "UserAvatar.zip";
        private const string UserAvatarImageFileName = "UserAvatar.png";

        /// <summary>
        /// Secure-storage key that SaveAsync writes, LoadAsync reads and Clear removes.
        /// </summary>
        private const string PlatformUserInfo = "PlatformUserInfo";

        public UserInfoModel()
        {
        }

        public async Task ReloadUserInfoAsync()
        {
            var proxyUserAccountAppService = PlatformServices.Resolve<ProxyUserAccountAppService>();

            // A null result leaves every field unchanged, but SaveAsync at the end still runs and
            // rewrites the stored copy.
            var dto = await proxyUserAccountAppService.GetUserInfo();
            // The text fields are only copied when the service returned a profile.
            if (dto != null)
            {
                this.DisplayName = dto.DisplayName;
                this.Birthday = dto.Birthday;
                this.Gender = dto.Gender;
            }

            if (dto != null && !string.IsNullOrEmpty(dto.Portrait))
            {
                // Downloads when the id differs or either file is gone; File.Exists returns false
                // for a null path, so a model that was never saved always downloads. Example: same
                // id but a deleted zip still triggers a fresh download.
                if (this.PortraitId != dto.Portrait || !File.Exists(this.PortraitPath) || !File.Exists(this.PortraitDataPackage))
                {
                    try
                    {
                        byte[] portraitBytes = await proxyUserAccountAppService.GetUserPortrait(dto.Portrait);
                        // Null or empty bytes skip saving, so the previous portrait id and paths
                        // stay as they were.
                        if (portraitBytes != null && portraitBytes.Length > 0)
                        {
                            this.SavePortrait(dto.Portrait, new MemoryStream(portraitBytes));
                        }
                    }
                    catch (Exception)
                    {
                        // A failure in the download or in SavePortrait empties the id, so the next
                        // reload sees a mismatch and tries again; the old paths are kept.
                        this.PortraitId = "";
                    }
                }
            }
            
            await this.SaveAsync();
        }

        /// <summary>
        /// Copies the stream from its current position into the zip file, truncating any existing
        /// file; the stream is not disposed here, so the caller keeps ownership.
        /// </summary>
        public void SavePortrait(string portraitId, Stream dataPackage)
        {
            string fileUserAvatarDataPackage = Path.Combine(PlatformServices.Resolve<IEnvironmentService>().AppDatabaseRootPath, UserAvatarDataPackageFileName);
            using (FileStream stream = File.Open(fileUserAvatarDataPackage, FileMode.Create))
            {
                dataPackage.CopyTo(stream);
            }
            this.SavePortrait(portraitId, fileUserAvatarDataPackage);
        }

        public void SavePortrait(string portraitId, string fileUserAvatarDataPackage)
        {
            string fileUserAvatarImage = Path.Combine(PlatformServices.Resolve<IEnvironmentService>().AppDatabaseRootPath, UserAvatarImageFileName);
            // Picks the entry with the greatest uncompressed Length, and on ties the first one
            // found. Example: entries of 3 KB, 40 KB and 40 KB pick the first 40 KB entry. An
            // archive with no entries leaves the variable null, and the extraction then throws.
            using (ZipArchive zipStream = System.IO.Compression.ZipFile.Open(fileUserAvatarDataPackage, ZipArchiveMode.Read))
            {
                System.IO.Compression.ZipArchiveEntry largeFileEntry = null;
                foreach (var zipArchiveEntry in zipStream.Entries)
                {
                    if (largeFileEntry == null)
                    {
                        largeFileEntry = zipArchiveEntry;
                    }
                    else
                    {
                        if (zipArchiveEntry.Length > largeFileEntry.Length)
                        {
                            largeFileEntry = zipArchiveEntry;
                        }
                    }
                }
                // Passing true overwrites the image left by an earlier portrait.
                largeFileEntry.ExtractToFile(fileUserAvatarImage, true);
            }

            // The properties are assigned only after extraction succeeds, so an exception above
            // leaves the previous id and paths in place.
            this.PortraitId = portraitId;
            this.PortraitPath = fileUserAvatarImage;
            this.PortraitDataPackage = fileUserAvatarDataPackage;
        }

        /// <summary>
        /// 安全存储
        /// </summary>
        public async Task SaveAsync()
        {
            var environmentService = PlatformServices.Resolve<IEnvironmentService>();
            var securePreferencesService = PlatformServices.Resolve<ISecureStorageService>();

            // Round-tripping through JSON makes a separate copy, so making the paths relative does
            // not touch this instance's absolute paths; it relies on the public parameterless
            // constructor.
            string content = JsonConvert.SerializeObject(this);
            var file = JsonConvert.DeserializeObject<UserInfoModel>(content);
            file.PortraitPath = environmentService.GetRelativePath(this.PortraitPath);
            file.PortraitDataPackage = environmentService.GetRelativePath(this.PortraitDataPackage);

            content = JsonConvert.SerializeObject(file);
            await securePreferencesService.SetAsync(PlatformUserInfo, content);
        }

        /// <summary>
        /// 加载用户信息
        /// </summary>
        public async static Task<UserInfoModel> LoadAsync()
        {
            var environmentService = PlatformServices.Resolve<IEnvironmentService>();
            
            var securePreferencesService = PlatformServices.Resolve<ISecureStorageService>();
            // Returns null when nothing was stored or the stored string is empty; otherwise
            // restores absolute paths from the relative ones saved by SaveAsync.
            string content = await securePreferencesService.GetAsync(PlatformUserInfo);
            if (!String.IsNullOrEmpty(content))
            {
                var file = JsonConvert.DeserializeObject<UserInfoModel>(content);
                file.PortraitPath = environmentService.GetAbsolutePath(file.PortraitPath);
                file.PortraitDataPackage = environmentService.GetAbsolutePath(file.PortraitDataPackage);
                return file;
            }

            return null;
        }

        /// <summary>
        /// 清除用户信息
        /// </summary>
        public static void Clear()
        {
            var securePreferencesService = PlatformServices.Resolve<ISecureStorageService>();
            // Only the stored JSON is removed; the portrait zip and image stay on disk.
            securePreferencesService.Remove(PlatformUserInfo);
        }

        /// <summary>
        /// Uses portraitId as a relative path under the cache's PortraitData folder, so the slashes
        /// from GetPictureId create nested folders. The four images are written beside that folder
        /// rather than inside it. Example: id "A/1F3/X/Y" gives the folder PortraitData/A/1F3/X/Y
        /// and the file PortraitData/A/1F3/X/Y_AVATAR_COVER.PNG. The whole PortraitData tree is
        /// zipped and then deleted, and the zip path is returned.
        /// </summary>
        public static string CreatePortraitData(string portraitId, byte[] portraitBytes)
        {
            string[] pictureIdList = portraitId.Split('/');

            string picRootPathName = "";

            var environmentService = PlatformServices.Resolve<IEnvironmentService>();
            var cacheRootPath = environmentService.AppCacheRootPath;
            var portraitDataRootPath = Path.Combine(cacheRootPath, "PortraitData");
            picRootPathName = Path.Combine(portraitDataRootPath, portraitId);

            // Deleting and recreating the folder clears anything left from an earlier call with
            // the same id.
            if (Directory.Exists(picRootPathName))
            {
                Directory.Delete(picRootPathName, true);
            }
            if (!Directory.Exists(picRootPathName))
            {
                Directory.CreateDirectory(picRootPathName);
            }

            // SkiaSharp decodes the bytes and re-encodes them as JPEG at quality 80. ImageSharp
            // then loads that JPEG once for each output size.
            using (SKBitmap sourceBitmap = SKBitmap.Decode(portraitBytes))
            {
                using (SKData pngImage = sourceBitmap.Encode(SKEncodedImageFormat.Jpeg, 80))
                {
                    using (Stream stream = pngImage.AsStream())
                    {

                        using (var fileStream = File.Open(picRootPathName + "_AVATAR_COVER" + ".PNG", FileMode.Create))
                        {
                            // Each Load reads the stream to its end, so it must be rewound before
                            // every size.
                            stream.Seek(0, SeekOrigin.Begin);
                            var image = SixLabors.ImageSharp.Image.Load(stream);
                            // Resizes to 110×110; the other blocks produce 500×500, 67×67 and
                            // 34×34 from the same source.
                            image.Mutate(m => m.Resize(110, 110));
                            image.SaveAsPng(fileStream);
                        }

                        using (var fileStream = File.Open(picRootPathName + "_AVATAR_RAW" + ".PNG", FileMode.Create))
                        {
                            stream.Seek(0, SeekOrigin.Begin);
                            var image = SixLabors.ImageSharp.Image.Load(stream);
                            image.Mutate(m => m.Resize(500, 500));
                            image.SaveAsPng(fileStream);
                        }

                        using (var fileStream = File.Open(picRootPathName + "_AVATAR_SMALL" + ".PNG", FileMode.Create))
                        {
                            stream.Seek(0, SeekOrigin.Begin);
                            var image = SixLabors.ImageSharp.Image.Load(stream);
                            image.Mutate(m => m.Resize(67, 67));
                            image.SaveAsPng(fileStream);
                        }

                        using (var fileStream = File.Open(picRootPathName + "_AVATAR_THUMBNAIL" + ".PNG", FileMode.Create))
                        {
                            stream.Seek(0, SeekOrigin.Begin);
                            var image = SixLabors.ImageSharp.Image.Load(stream);
                            image.Mutate(m => m.Resize(34, 34));
                            image.SaveAsPng(fileStream);
                        }
                    }
                }
            }

            // 处理结束后，回收资源
            string fileUserAvatarDataPackage = Path.Combine(environmentService.AppDatabaseRootPath, UserAvatarDataPackageFileName);
            // ZipFile.CreateFromDirectory throws if the destination file exists, so any earlier
            // package is deleted first.
            if (File.Exists(fileUserAvatarDataPackage))
            {
                File.Delete(fileUserAvatarDataPackage);
            }
            // Passing false leaves PortraitData out of the entry names, so entries start at the
            // id's first segment. SavePortrait later extracts whichever entry is largest.
            System.IO.Compression.ZipFile.CreateFromDirectory(
                portraitDataRootPath,
                fileUserAvatarDataPackage,
                System.IO.Compression.CompressionLevel.Fastest,
                false);

            // Removes the whole PortraitData staging tree, including folders from other ids,
            // because it has already been packed into the zip.
            if (Directory.Exists(portraitDataRootPath))
            {
                Directory.Delete(portraitDataRootPath, true);
            }

            return fileUserAvatarDataPackage;
        }

        /// <summary>
        /// 获取头像ID
        /// </summary>
        public static string GetPictureId()
        {
            string[] pictureIdList = new string[5];
            // Uses the 16 bytes of a new GUID. Each byte is written as hex without padding, so
            // 0x0A becomes "a" rather than "0a", and segment lengths vary.
            byte[] guids = Guid.NewGuid().ToByteArray();

            pictureIdList[0] = $"{guids[0]:x}";
            pictureIdList[1] = $"{guids[1]:x}{guids[2]:x}";
            pictureIdList[2] = $"{guids[3]:x}{guids[4]:x}{guids[5]:x}";
            pictureIdList[3] = $"{guids[6]:x}{guids[7]:x}{guids[8]:x}{guids[9]:x}{guids[10]:x}{guids[11]:x}{guids[12]:x}{guids[13]:x}{guids[14]:x}{guids[15]:x}";

            // Joins the groups of 1, 2, 3 and 10 bytes with slashes and upper-cases the result.
            // Example: bytes 0x0A, 0x1F, 0x03 at the start give "A/1F3/…".
            return String.Join("/", new string[] { pictureIdList[0], pictureIdList[1], pictureIdList[2], pictureIdList[3] }).ToUpper();
        }
    }
}
