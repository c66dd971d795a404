using System;
using System.Runtime.CompilerServices;

namespace Obritix.Platform.Utils.Core.Commons
{
    /// <summary>
    /// Packs time, worker id and a per-millisecond sequence into one long. The sequence takes
    /// bits 0-9, the worker id bits 10-13, and time starts at bit 14.
    /// </summary>
    public class IdWorker
    {

        public long sequenceMask;
        private long lastTimestamp = -1L;
        private long sequence = 0L;
        private long sequenceBits = 10L;
        private long timestampLeftShift;
        private long workerId;
        private long workerIdBits = 4L;
        private long workerIdShift;
        public long maxWorkerId;
        private static IdWorker _instance;

        public static IdWorker Instance
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get {
                // Created lazily with worker id 1.
                if (_instance == null) _instance = new IdWorker(1);
                return _instance;
            }
        }

        public IdWorker(long workerId)
        {
            workerIdShift = sequenceBits;
            // With 4 worker bits maxWorkerId is 15. With 10 sequence bits sequenceMask is 1023.
            maxWorkerId = -1L ^ (-1L << Convert.ToInt32(workerIdBits));
            timestampLeftShift = sequenceBits + workerIdBits;
            sequenceMask = -1L ^ (-1L << Convert.ToInt32(sequenceBits));
            if (workerId > maxWorkerId || workerId < 0)
            {
            }
            this.workerId = workerId;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public long nextId()
        {
            long timestamp = timeGen();
            if (lastTimestamp == timestamp)
            {
                // After 1024 ids within one millisecond the sequence wraps to 0 and the call spins
                // until the clock advances.
                sequence = (sequence + 1) & sequenceMask;
                if (sequence == 0)
                {
                    timestamp = tilNextMillis(lastTimestamp);
                }
            }
            else
            {
                sequence = 0;
            }

            if (timestamp < lastTimestamp)
            {
            }
            lastTimestamp = timestamp;
            return ((timestamp - twepoch) << Convert.ToInt32(timestampLeftShift)) | (workerId << Convert.ToInt32(workerIdShift)) | sequence;
        }

        private long tilNextMillis(long lastTimestamp)
        {
            long timestamp = timeGen();
            while (timestamp <= lastTimestamp) { timestamp = timeGen(); }
            return timestamp;
        }

        private long timeGen()
        {
            // Milliseconds since 1970 UTC, the unit and origin of twepoch.
            return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
        }

        private static long twepoch = 1361753741828L;
    }
}
