/*
 * Keeps named string-to-string route tables, one JSON file per block under the environment's
 * database root, with an in-memory cache in front. Reads load a block's file on first use and
 * cache it; Update replaces the cached table and rewrites its file. Block names map to file names,
 * so an empty name gives routetable_default.json and "Shop" gives routetable_shop.json. File read
 * and write errors are swallowed, so a missing or unreadable file reads as no table.
 */
using AutoMapper;
using Tallara.Mobile.Core;
using Tallara.Mobile.Core.Dependency;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Xamarin.Forms;

namespace Tallara.Mobile.Services
{
    /// <summary>
    /// 路由表服务
    /// </summary>
    public class RouteTableService : IRouteTableService
    {
        /// <summary>
        /// 文件路由表
        /// </summary>
        private const string RouteTable = "routetable_{0}.json";

        private IEnvironmentService EnvironmentService;

        public RouteTableService(IEnvironmentService environmentService)
        {
            this.EnvironmentService = environmentService;
        }

        /// <summary>
        /// Cache keyed by the derived file name, not by the caller's block name; an entry is added
        /// only by a successful load or by Update.
        /// </summary>
        private Dictionary<string, IDictionary<string, string>> BlockList = new Dictionary<string, IDictionary<string, string>>(1);

        public string Get(string name, string blockName = default(string))
        {
            blockName = GetBlockName(blockName);
            var block = GetBlock(blockName);
            // A missing block and a missing name both give null.
            if (block != null && block.ContainsKey(name))
            {
                return block[name];
            }
            return null;
        }

        public IDictionary<string, string> GetAll(string blockName = default(string))
        {
            blockName = GetBlockName(blockName);
            var block = GetBlock(blockName);
            return block;
        }

        public void Update(IDictionary<string, string> routeData, string blockName = default(string))
        {
            blockName = GetBlockName(blockName);

            // The cache is updated before the write, so the new table is served for the rest of
            // the session even if the file write fails.
            BlockList[blockName] = routeData;
            var routeFile = Path.Combine(EnvironmentService.AppDatabaseRootPath, blockName);
            try
            {
                var data = JsonConvert.SerializeObject(routeData);
                File.WriteAllText(routeFile, data, Encoding.UTF8);
            }
            catch (Exception e)//如果文件写入异常
            {
                //ignore
            }
        }

        private IDictionary<string, string> GetBlock(string blockName)
        {
            if (!BlockList.ContainsKey(blockName))
            {
                var routeFile = Path.Combine(EnvironmentService.AppDatabaseRootPath, blockName);
                if (File.Exists(routeFile))
                {
                    try
                    {
                        var data = JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(routeFile, Encoding.UTF8));
                        BlockList[blockName] = data;
                        return data;
                    }
                    catch (Exception e)//如果文件读取异常
                    {
                        //ignore
                    }
                }
                // A missing or unreadable file is not cached, so the next call tries the file
                // again.
                return default(Dictionary<string, string>);
            }
            return BlockList[blockName];
        }

        private string GetBlockName(string blockName)
        {
            if (string.IsNullOrEmpty(blockName))
            {
                return string.Format(RouteTable, "default");
            }
            // Lower-casing makes block names case-insensitive: "Shop" and "shop" share one file
            // and one cache entry.
            return string.Format(RouteTable, blockName.ToLower());
        }
    }
}
