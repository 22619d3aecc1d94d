// Stand-in for Yitter.IdGenerator (not served): ids made of the milliseconds since 2020-01-01,
// the worker id and a sequence within the same millisecond.
using System;

namespace Yitter.IdGenerator
{
    public class IdGeneratorOptions
    {
        public IdGeneratorOptions(ushort workerId) { WorkerId = workerId; }

        public ushort WorkerId { get; set; }
        public byte WorkerIdBitLength { get; set; } = 6;
        public byte SeqBitLength { get; set; } = 6;
    }

    public static class YitIdHelper
    {
        private static readonly DateTime BaseTime = new DateTime(2020, 1, 1, 0, 0, 0, DateTimeKind.Utc);
        private static readonly object Lock = new object();
        private static IdGeneratorOptions _options;
        private static long _lastMs;
        private static long _seq;

        public static void SetIdGenerator(IdGeneratorOptions options)
        {
            if (options.WorkerId >= 1 << options.WorkerIdBitLength)
                throw new ArgumentException("WorkerId超出WorkerIdBitLength的范围");
            _options = options;
        }

        public static long NextId()
        {
            if (_options == null) throw new InvalidOperationException("请先调用SetIdGenerator");
            lock (Lock)
            {
                var ms = (long)(DateTime.UtcNow - BaseTime).TotalMilliseconds;
                if (ms <= _lastMs)
                {
                    ms = _lastMs;
                    if (++_seq >= 1 << _options.SeqBitLength) { ms++; _seq = 0; }
                }
                else _seq = 0;
                _lastMs = ms;
                return (ms << (_options.WorkerIdBitLength + _options.SeqBitLength))
                    | ((long)_options.WorkerId << _options.SeqBitLength) | _seq;
            }
        }
    }
}
