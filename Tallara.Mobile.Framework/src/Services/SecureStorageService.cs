/*
 * Wraps Xamarin.Essentials SecureStorage with an in-memory cache and a per-install device serial.
 * Reads fill the cache, and writes update the cache before storing. The serial is a random GUID in
 * 32 upper-case hex digits, created once and kept in secure storage. RemoveAll reads it first and
 * writes it back after clearing, so it survives a full wipe.
 */
using Tallara.Mobile.Core.Dependency;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using Xamarin.Essentials;

namespace Tallara.Mobile.Services
{
    public class SecureStorageService : ISecureStorageService, ISingletonDependency
    {
        private const string DeviceSerialSaveKey = "DeviceSerialNumber";
        private string DeviceSerialNumberValue;

        public async Task<string> GetAsync(string key)
        {
            if (Caches.ContainsKey(key))
            {
                return Caches[key];
            }
            var value = await SecureStorage.GetAsync(key);
            // A null result is cached too, so an absent key is not looked up again until SetAsync
            // or Remove changes it.
            Caches[key] = value;
            return value;
        }

        public bool Remove(string key)
        {
            if (Caches.ContainsKey(key))
            {
                Caches.Remove(key);
            }
            return SecureStorage.Remove(key);
        }

        public async Task RemoveAll()
        {
            Caches.Clear();
            // Must run before the wipe, or the stored serial would be lost and the next read would
            // generate a new one.
            var deviceId = await GetDeviceSerialNumberAsync();
            SecureStorage.RemoveAll();
            await SecureStorage.SetAsync(DeviceSerialSaveKey, deviceId);
        }

        public async Task SetAsync(string key, string value)
        {
            Caches[key] = value;
            await SecureStorage.SetAsync(key, value);
        }

        public async Task<string> GetDeviceSerialNumberAsync()
        {
            if(!string.IsNullOrEmpty(DeviceSerialNumberValue))
            {
                return DeviceSerialNumberValue;
            }
            // A serial from an earlier run is reused; a new one is created only when none is
            // stored.
            string uuid = await SecureStorage.GetAsync(DeviceSerialSaveKey);
            if (string.IsNullOrEmpty(uuid))
            {
                uuid = Guid.NewGuid().ToString("N").ToUpper();
                await SecureStorage.SetAsync(DeviceSerialSaveKey, uuid);
            }
            DeviceSerialNumberValue = uuid;
            return uuid;
        }

        private readonly Dictionary<string, string> Caches = new Dictionary<string, string>();
    }
}
