// Stands in for Acr.UserDialogs.Infrastructure.Log: writes to the console.
using System;

namespace Acr.UserDialogs.Infrastructure
{
    public enum LogLevel
    {
        Debug,
        Info,
        Warn,
        Error
    }

    public static class Log
    {
        public static void Write(string category, string message, LogLevel level = LogLevel.Info)
        {
            Console.WriteLine($"[{level}] {category}: {message}");
        }

        public static void Debug(string category, string message) => Write(category, message, LogLevel.Debug);

        public static void Info(string category, string message) => Write(category, message, LogLevel.Info);

        public static void Warn(string category, string message) => Write(category, message, LogLevel.Warn);

        public static void Error(string category, string message) => Write(category, message, LogLevel.Error);
    }
}
