/*
 * Converts mini-app records between the manifest shape, the stored entity and this DTO, which adds
 * an id, storage paths and a download URL. Plain fields are copied by an object mapper resolved
 * from the IoC container, so that container must be ready first. The collection fields are handled
 * by hand: they are read from JSON text on the way in and written as JSON on the way out.
 */
using Tallara.MiniApp.Management.Entities;
using Tallara.Mobile.Core.Dependency;
using Tallara.Mobile.Core.ObjectMapping;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Tallara.MiniApp.Management
{
    public class MiniappEntityDto : AppManifestInfo
    {
        public int Id { get; set; }

        /// <summary>
        /// 保存的真实路径
        /// </summary>
        public string SavePath { get; set; }

        public string SubPathName { get; set; } // 应用保存在手机上的路径

        public string DownloadUrl { get; set; }

        public static MiniappEntityDto From(AppManifestInfo input)
        {
            return IocManager.Instance.IocContainer.Resolve<IObjectMapper>()
                .Map<MiniappEntityDto>(input);
        }

        public static MiniappEntityDto From(MiniappEntity input)
        {
            var model = IocManager.Instance.IocContainer.Resolve<IObjectMapper>()
                .Map<MiniappEntityDto>(input);

            // An empty or null entity version leaves the version the mapper produced in place.
            if (!string.IsNullOrEmpty(input.Version))
            {
                model.Version = input.Version;
            }

            // The entity keeps these collections as JSON text, so {"index":"a.html"} becomes a
            // one-entry dictionary and the text "null" gives a null collection.
            model.LaunchPaths = JsonConvert.DeserializeObject<Dictionary<string, string>>(input.LaunchPaths);
            model.Permissions = JsonConvert.DeserializeObject<List<string>>(input.Permissions);
            model.Dependencies = JsonConvert.DeserializeObject<List<string>>(input.Dependencies);

            return model;
        }

        /// <summary>
        /// Name must not be null here, because the mapped name is lowercased before the entity is
        /// returned.
        /// </summary>
        public MiniappEntity ToEntity()
        {
            var model = IocManager.Instance.IocContainer
                .Resolve<IObjectMapper>().Map<MiniappEntity>(this);

            model.Version = this.Version;
            // A null collection serializes to "null", which From reads back as null.
            model.LaunchPaths = JsonConvert.SerializeObject(LaunchPaths);
            model.Permissions = JsonConvert.SerializeObject(Permissions);
            model.Dependencies = JsonConvert.SerializeObject(Dependencies);

            // 统一使用小写名称
            model.Name = model.Name.ToLower();

            return model;
        }
    }
}
