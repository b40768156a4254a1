// Page side of the mini-app bridge. Calls go to the native object miniappJsBridge; the host
// answers through receiveInvokeResult and broadcasts app events through receiveAppEvent.
(function () {
    var callbacks = {};
    var listeners = [];
    var lastId = 0;

    window.miniappBridgeService = {
        invoke: function (eventName, data) {
            return new Promise(function (resolve, reject) {
                var callbackId = String(++lastId);
                callbacks[callbackId] = { resolve: resolve, reject: reject };
                miniappJsBridge.postInvokeAction(JSON.stringify({
                    eventName: eventName,
                    data: typeof data === 'string' || data == null ? data : JSON.stringify(data),
                    callbackId: callbackId
                }));
            });
        },
        receiveInvokeResult: function (result) {
            var callback = callbacks[result.callbackId];
            if (!callback) {
                return;
            }
            delete callbacks[result.callbackId];
            if (result.success) {
                callback.resolve(result.dataContent);
            } else {
                callback.reject(new Error(result.errorMessage));
            }
        },
        onAppEvent: function (listener) {
            listeners.push(listener);
        },
        receiveAppEvent: function (appEvent) {
            listeners.forEach(function (listener) {
                listener(appEvent.eventName, appEvent.dataContent);
            });
        },
        isDebugMode: function () {
            return miniappJsBridge.isDebugMode();
        }
    };
})();
