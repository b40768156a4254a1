/*
 * Serves the ChooseFile bridge event. It decodes a request that names one of five pick or capture
 * modes, runs the matching Xamarin.Essentials picker through the permission service with the
 * permission types that mode needs, and turns the chosen path into name, extension, path and
 * length records. Before the reply is sent, each path is replaced by the value the temp file
 * manager's Add returns, so the web side never receives the raw device path. An empty type, an
 * unknown type and a cancelled picker all end in the same failure message. On iOS, captured photos
 * are first copied into the app cache directory.
 */
using Tallara.Mobile.Core.Dependency;
using Tallara.Mobile.Services;
using Tallara.MiniApp.Runtime;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Essentials;
using static Xamarin.Essentials.Permissions;

namespace Tallara.MiniApp.Runtime.BridgeHandlers {
    public class OnChooseFileEventHandler : BridgeEventHandlerBase
    {
        public override string EventName => "ChooseFile";
        public class ChooseFileInput
        {
            /// <summary>
            /// Matched case-insensitively against PickImage, TakeImage, PickVideo, TakeVideo and
            /// TakeFile.
            /// </summary>
            public string Type { get; set; }
            public bool Compression { get; set; }
            public int? MaxRecordTotalSeconds { get; set; }
        }
        public class ChooseFileOutput
        {
            /// <summary>
            /// Builds one record per path, in order, and sets File to the first record, or to null
            /// when the list is empty.
            /// </summary>
            public ChooseFileOutput(List<string> paths)
            {
                Files = paths.Select(m => GetFileInfo(m)).ToList();
                File = Files.FirstOrDefault();
            }
            /// <summary>
            /// File and the one-element Files list hold the same record object, so rewriting a path
            /// through Files also changes File.
            /// </summary>
            public ChooseFileOutput(string path)
            {
                File = GetFileInfo(path);
                Files = new List<FileInfoOutput>() { File };
            }
            /// <summary>
            /// Reads the name, extension and length from disk, so the file must already exist when
            /// the output is built; for "photo.jpg", Name is "photo.jpg" and ExtName is ".jpg".
            /// </summary>
            private FileInfoOutput GetFileInfo(string path)
            {
                var fi = new System.IO.FileInfo(path);
                return new FileInfoOutput()
                {
                    Name = fi.Name,
                    ExtName = fi.Extension,
                    Path = path,
                    Length = fi.Length
                };
            }
            public FileInfoOutput File { get; set; }
            public IEnumerable<FileInfoOutput> Files { get; set; }
        }
        public class FileInfoOutput
        {
            public string Name { get; set; }
            public string ExtName { get; set; }
            public string Path { get; set; }
            public long Length { get; set; }
        }
        public override async Task HandleEvent(IMiniappContext context, string content, string callbackId)
        {
            IRequestPermissionService requestPermissionService = context.Resolve<IRequestPermissionService>();
            ICrossPlatformFileProvider crossPlatformFileProvider = context.Resolve<ICrossPlatformFileProvider>();
            IMiniappTempFileManager miniappTempFileManager = context.Resolve<IMiniappTempFileManager>();
            var input = Decode<ChooseFileInput>(content);
            // A missing or empty Type fails at once, before any permission prompt.
            if (string.IsNullOrEmpty(input.Type))
            {
                Fail(context, callbackId, "将要选择的文件类型不正确或是不支持的类型");
                return;
            }
            ChooseFileOutput output = null;
            if (input.Type.Equals("PickImage", StringComparison.OrdinalIgnoreCase))
            {
                // The picker is handed to RunResultAsync as a delegate, together with the
                // permissions it needs, here Photos and StorageRead.
                output = await requestPermissionService.RunResultAsync<ChooseFileOutput,Photos, StorageRead>(()=> ChooseAlbumFileAsync(input));
            }
            else if (input.Type.Equals("TakeImage", StringComparison.OrdinalIgnoreCase))
            {
                // Photo capture needs Camera and StorageWrite, and it goes through
                // ChooseCameraFileAsync so that the iOS copy step runs.
                output = await requestPermissionService.RunResultAsync<ChooseFileOutput,Camera,StorageWrite>(() => ChooseCameraFileAsync(input));
            }
            else if (input.Type.Equals("PickVideo", StringComparison.OrdinalIgnoreCase))
            {
                output = await requestPermissionService.RunResultAsync<ChooseFileOutput,Media,StorageRead>(async () => {
                    // A cancelled pick returns null, which leaves output null.
                    var info = await MediaPicker.PickVideoAsync();
                    return info == null ? null : new ChooseFileOutput(info.FullPath);
                });
            }
            else if (input.Type.Equals("TakeVideo", StringComparison.OrdinalIgnoreCase))
            {
                output = await requestPermissionService.RunResultAsync<ChooseFileOutput,Camera,StorageWrite>(async () => {
                    // Unlike photo capture, a captured video is not copied on iOS.
                    var info = await MediaPicker.CaptureVideoAsync(new MediaPickerOptions());
                    return info == null ? null : new ChooseFileOutput(info.FullPath);
                });
            }
            else if (input.Type.Equals("TakeFile", StringComparison.OrdinalIgnoreCase))
            {
                output = await requestPermissionService.RunResultAsync<ChooseFileOutput,StorageRead>(async () => {
                    // PickAsync with no options accepts any file type, and this mode asks only for
                    // StorageRead.
                    var info = await FilePicker.PickAsync();
                    return info == null ? null : new ChooseFileOutput(info.FullPath);
                });
            }
            // Output stays null for an unrecognised type or a cancelled picker, and both cases
            // fall through to the failure below.
            if (output != null)
            {
                foreach (var item in output.Files)
                {
                    // The other handlers turn such values back into real paths with Get before
                    // they touch the file.
                    item.Path = miniappTempFileManager.Add(item.Path);
                }
                Success(context, callbackId, output);
            }
            else
            {
                Fail(context, callbackId, "将要选择的文件类型不正确或是不支持的类型");
            }
        }

        private static async Task<ChooseFileOutput> ChooseCameraFileAsync(ChooseFileInput input)
        {
            var result = await MediaPicker.CapturePhotoAsync();
            result = await ReadFileFullPathAsync(result);
            return result == null ? null : new ChooseFileOutput(result.FullPath);
        }

        private static async Task<ChooseFileOutput> ChooseAlbumFileAsync(ChooseFileInput input)
        {
            var result = await MediaPicker.PickPhotoAsync();
            return result == null ? null : new ChooseFileOutput(result.FullPath);
        }
        /// <summary>
        /// 在ios文件保存后,权限会失效，
        /// 需要重新读一下文件否则webview 不会显示刚刚拍摄到的图片
        /// </summary>
        private static async Task<FileResult> ReadFileFullPathAsync(FileResult fr)
        {
            // Only an iOS result that is not null is copied; on other platforms, or when the
            // capture was cancelled, the result is returned unchanged.
            if (DeviceInfo.Platform == DevicePlatform.iOS&& fr!=null)
            {
                // The copy keeps the original file name, and FileMode.Create truncates an existing
                // file, so a later capture with the same name overwrites the earlier copy.
                var newFile = System.IO.Path.Combine(FileSystem.CacheDirectory, fr.FileName);
                using (var stream = await fr.OpenReadAsync())
                    using (var newStream = System.IO.File.Open(newFile, System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite))
                        await stream.CopyToAsync(newStream);

                // The new FileResult points at the cache copy and keeps the original content type.
                fr = new FileResult(newFile,fr.ContentType);
            }
            return fr;
        }
    }
}
