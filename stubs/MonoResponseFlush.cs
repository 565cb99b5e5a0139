// Compatibility shim for the served Katana host (Microsoft.Owin.Host.SystemWeb 3.0.1) on Mono's System.Web
// (not project code): put before MapSignalR in the OWIN startup. The host flushes a response with
// HttpResponseBase.BeginFlush, which Mono's HttpResponseWrapper does not implement (NotImplementedException),
// so SignalR's connect and poll answers come back empty; this flushes them with the synchronous Flush instead.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace Stubs
{
    public class MonoResponseFlush
    {
        private readonly Func<IDictionary<string, object>, Task> next;

        public MonoResponseFlush(Func<IDictionary<string, object>, Task> next) { this.next = next; }

        public Task Invoke(IDictionary<string, object> environment)
        {
            environment["owin.ResponseBody"] = new Body((Stream)environment["owin.ResponseBody"]);
            return next(environment);
        }

        private class Body : Stream
        {
            private readonly Stream inner;
            public Body(Stream inner) { this.inner = inner; }
            public override Task FlushAsync(CancellationToken cancellationToken) { inner.Flush(); return Task.CompletedTask; }
            public override void Flush() => inner.Flush();
            public override void Write(byte[] buffer, int offset, int count) => inner.Write(buffer, offset, count);
            public override Task WriteAsync(byte[] buffer, int offset, int count, CancellationToken cancellationToken) => inner.WriteAsync(buffer, offset, count, cancellationToken);
            public override int Read(byte[] buffer, int offset, int count) => inner.Read(buffer, offset, count);
            public override long Seek(long offset, SeekOrigin origin) => inner.Seek(offset, origin);
            public override void SetLength(long value) => inner.SetLength(value);
            public override bool CanRead => inner.CanRead;
            public override bool CanSeek => inner.CanSeek;
            public override bool CanWrite => inner.CanWrite;
            public override long Length => inner.Length;
            public override long Position { get => inner.Position; set => inner.Position = value; }
        }
    }
}
