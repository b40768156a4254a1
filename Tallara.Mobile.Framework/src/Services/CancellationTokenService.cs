/*
 * Keeps a registry of cancellation sources, each wrapped in a Token carrying a Guid and an
 * optional caller-set UserTaskId, so another part of the app can find a running job and cancel it.
 * Create adds a Token to the list, Get finds one by id or task id, and disposing a Token removes
 * it from the owning service. Disposing the service cancels every listed token and empties the
 * list.
 */
using Tallara.Mobile.Core.Dependency;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace Tallara.Mobile.Services
{
    public class CancellationTokenService : ICancellationTokenService, ITransientDependency
    {
        #region Member Variables
        
        /// <summary>
        /// Lock object taken by Remove and Dispose.
        /// </summary>
        private object Helper = new object();

        private List<Token> TokenList = new List<Token>();
        #endregion

        #region Token Implement

        public class Token : IDisposable
        {
            /// <summary>
            /// Back-reference so Dispose can take this token out of the owning list.
            /// </summary>
            private CancellationTokenService CancellationTokenService;
            private CancellationTokenSource TokenSource;
            public Guid Id { get; private set; }

            /// <summary>
            /// Not checked for uniqueness; with duplicates, Get(string) returns the earliest one
            /// still in the list.
            /// </summary>
            public string UserTaskId { get; set; }

            public Token(CancellationTokenService cancellationTokenService)
            {
                Id = Guid.NewGuid();
                TokenSource = new CancellationTokenSource();
                CancellationTokenService = cancellationTokenService;
            }

            public CancellationToken Get()
            {
                return TokenSource.Token;
            }

            public void Cancel()
            {
                // Repeated Cancel calls request cancellation only once.
                if(!TokenSource.IsCancellationRequested)
                {
                    TokenSource.Cancel();
                }
                
            }

            public void Dispose()
            {
                // Removes the token from the registry only; cancellation is not requested, so code
                // holding its CancellationToken keeps running.
                CancellationTokenService.Remove(Id);
            }
        }
        #endregion

        #region Public Method
        public Token Create()
        {
            var token = new Token(this);
            TokenList.Add(token);
            return token;
        }

        public Token Get(string userTaskId)
        {
            // Returns null when nothing matches; tokens that never set UserTaskId hold null, so
            // Get(null) returns the first such token.
            return TokenList.FirstOrDefault(m => m.UserTaskId == userTaskId);
        }

        public Token Get(Guid id)
        {
            return TokenList.FirstOrDefault(m => m.Id == id);
        }
        #endregion

        #region Private Method
        private void Remove(Guid id)
        {
            lock(Helper)
            {
                var token = TokenList.FirstOrDefault(m => m.Id == id);
                if (token != null)
                {
                    TokenList.Remove(token);
                }
            }
        }

        public void Dispose()
        {
            lock(Helper)
            {
                foreach(var token in TokenList)
                {
                    // Each token is cancelled before the list is cleared, so work holding these
                    // tokens sees cancellation.
                    token.Cancel();
                }
                TokenList.Clear();
            }
        }
        #endregion
    }
}
