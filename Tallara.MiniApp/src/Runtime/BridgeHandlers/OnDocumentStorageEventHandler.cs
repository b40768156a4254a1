/*
 * Serves the DocumentStorage bridge event by dispatching on an action name to the document storage
 * service. File paths cross the bridge as temp file manager values. An incoming FilePath is turned
 * back into a real path with Get before saving, and every path the service returns goes through
 * Add before it is sent. Any exception thrown inside the switch becomes a failure that carries its
 * message.
 */
using Tallara.Mobile.Core.Dependency;
using Tallara.Mobile.Services;
using Tallara.MiniApp.Runtime;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Tallara.MiniApp.Runtime.BridgeHandlers
{
    public class OnDocumentStorageEventHandler : BridgeEventHandlerBase
    {
        /// <summary>
        /// Key is read by save, get and delete, KeyList only by query, and FilePath only by save.
        /// </summary>
        public class DocumentStorageInput
        {
            public string Action { get; set; }
            public string Key { get; set; }
            public List<string> KeyList { get; set; }
            public string FilePath { get; set; }
        }
        public override string EventName => "DocumentStorage";

        public override Task HandleEvent(IMiniappContext context, string content, string callbackId)
        {
            IDocumentStorageService documentStorageService = context.Resolve<IDocumentStorageService>();
            IMiniappTempFileManager miniappTempFileManager= context.Resolve<IMiniappTempFileManager>();
            var input = Decode<DocumentStorageInput>(content);
            try
            {
                // The action is upper-cased, so "save", "Save" and "SAVE" reach the same case; a
                // null or empty action becomes empty and falls to the default failure.
                switch ((string.IsNullOrEmpty(input.Action) ? string.Empty : input.Action.ToUpper()))
                {
                    case "SAVE":
                        {
                            // Save receives the real path from Get, and the path it returns is
                            // itself registered with Add for the reply.
                            var outputStr = documentStorageService.Save(input.Key, miniappTempFileManager.Get(input.FilePath));
                            Success(context, callbackId, miniappTempFileManager.Add(outputStr));
                        }
                        break;
                    case "GET":
                        {
                            var output = documentStorageService.Get(input.Key);
                            // A missing entry is still sent as success, with null data.
                            if(output!=null)
                            output.FilePath=miniappTempFileManager.Add(output.FilePath);
                            Success(context, callbackId, output);
                        }
                        break;
                    case "QUERY":
                        {
                            var output = documentStorageService.Query(input.KeyList);
                            // Each result's path is rewritten in place; a null result list would
                            // throw here and end as a failure.
                            foreach (var item in output)
                            {
                                item.FilePath = miniappTempFileManager.Add(item.FilePath);
                            }
                            Success(context, callbackId, output);
                        }
                        break;
                    case "DELETE":
                        documentStorageService.Delete(input.Key);
                        Success(context, callbackId, null);
                        break;
                    // Takes no key; the success reply carries no data.
                    case "CLEARINVALIDITEMS":
                        documentStorageService.ClearInvalidItems();
                        Success(context, callbackId, null);
                        break;
                    default:
                        Fail(context, callbackId, "无效的操作");
                        break;
                }
            }
            catch (Exception ex)
            {
                Fail(context, callbackId, ex.Message);
            }
            return Task.CompletedTask;
        }
    }
}
