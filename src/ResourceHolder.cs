/*
 * Holds one unmanaged handle obtained in the constructor and frees it through a single
 * Dispose(bool) path, reached either from Dispose() or, if that is never called, from the
 * finalizer.
 */
using System;

namespace DordaVik
{
    public class ResourceHolder : IDisposable
    {
        private IntPtr unmanagedResource;
        private bool disposed = false;

        public ResourceHolder()
        {
            // 初始化资源
            unmanagedResource = GetUnmanagedResource();
        }

        // 实现IDisposable接口
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this); // 避免析构函数被调用
        }

        protected virtual void Dispose(bool disposing)
        {
            // The disposed flag makes a second Dispose call skip the release, so the handle is
            // freed at most once.
            if (!disposed)
            {
                // disposing is false when called from the finalizer, where other managed objects
                // may already be finalized, so only the unmanaged handle is released then.
                if (disposing)
                {
                    // 释放托管资源
                }

                // 释放非托管资源
                ReleaseUnmanagedResource(unmanagedResource);
                unmanagedResource = IntPtr.Zero;
            }

            disposed = true;
        }

        // 析构函数作为最后的保障
        ~ResourceHolder()
        {
            Dispose(false);
        }

        // 假装这个是获取非托管资源的方法
        private IntPtr GetUnmanagedResource()
        {
            // 实际上这里会有获取非托管资源的代码
            return IntPtr.Zero;
        }

        // 假装这个是释放非托管资源的方法
        private void ReleaseUnmanagedResource(IntPtr resource)
        {
            // 实际上这里会有一些释放非托管资源的代码
        }
    }
}
