/*
 * Holds one provider transaction, set by ITConnection.BeginTransaction and attached to commands
 * through ITCommand; Commit, Rollback and Dispose forward to it.
 */
using System;

namespace ZalnoLor.DataCore
{
    public class ITTransaction : IDisposable
    {
        /// <summary>
        /// Null until ITConnection.BeginTransaction assigns it.
        /// </summary>
        internal System.Data.Common.DbTransaction _dbTransaction;

        public ITTransaction()
        {
        }

        public void Dispose()
        {
            this._dbTransaction.Dispose();
        }

        public void Commit()
        {
            this._dbTransaction.Commit();
        }

        public void Rollback()
        {
            this._dbTransaction.Rollback();
        }

        public System.Data.Common.DbTransaction PrivateObject
        {
            get
            {
                return this._dbTransaction;
            }
        }
    }
}
