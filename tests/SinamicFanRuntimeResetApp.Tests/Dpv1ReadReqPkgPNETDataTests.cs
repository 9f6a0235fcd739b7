/*
 * Checks the bytes that Dpv1ReadReqPkgPNETData builds for its read and write requests, and how its
 * feedback checks judge a response. A response counts as good only when its response id and its
 * drive object both match the request. Both tests start from the same conveyor request for
 * parameter 251 on drive object 6.
 */
using System;
using AppSinamicFansRunTimeReset;
using Xunit;

namespace SinamicFanRuntimeResetApp.Tests
{
    public class Dpv1ReadReqPkgPNETDataTests
    {
        private static Dpv1ReadReqPkgPNETData Conveyor()
        {
            // The arguments are request reference 0, request id 1 (read), attribute 16 (0x10), one
            // element, parameter 251 and subindex 0. ChangeConfig then sets drive object 6, which
            // becomes the third byte of both request bodies.
            Dpv1ReadReqPkgPNETData data = new Dpv1ReadReqPkgPNETData(0, 1, 16, 1, 251, 0, AxisHardwareRef.Conveyor, false);
            data.ChangeConfig(6, true);
            return data;
        }

        private static byte[] Response(params byte[] start)
        {
            // Responses are padded with zeros to the 240 bytes that the record read asks for.
            byte[] response = new byte[240];
            start.CopyTo(response, 0);
            return response;
        }

        [Fact]
        public void RequestStreamsCarryTheRecordHeaderAndTheBigEndianParameterRequest()
        {
            Dpv1ReadReqPkgPNETData data = Conveyor();

            byte[] read = data.ReadDataStream;
            // The read stream is 30 bytes: the 20-byte record header plus the 10-byte request. The
            // write stream is 36 bytes: 20 plus 16.
            Assert.Equal(30, read.Length);
            Assert.Equal(new byte[] { 1, 0 }, Slice(read, 0, 2));             // write record
            // The record index and length are little-endian inside the header. Parameter 251, by
            // contrast, appears big-endian in the body as 0x00, 0xFB.
            Assert.Equal(new byte[] { 0x2F, 0xB0, 10, 0 }, Slice(read, 12, 4)); // record 0xB02F, length 10
            Assert.Equal(new byte[] { 0, 1, 6, 1, 0x10, 1, 0x00, 0xFB, 0, 0 }, Slice(read, 20, 10));

            byte[] write = data.WriteDataStream;
            Assert.Equal(36, write.Length);
            Assert.Equal(new byte[] { 0x2F, 0xB0, 16, 0 }, Slice(write, 12, 4));
            Assert.Equal(new byte[] { 0, 2, 6, 1, 0x10, 1, 0x00, 0xFB, 0, 0, 7, 1, 0, 0, 0, 0 }, Slice(write, 20, 16));

            foreach (byte[] header in new[] { data.FrameHeaderRead, data.FrameHeaderWrite })
            {
                Assert.Equal(20, header.Length);
                Assert.Equal(new byte[] { 0, 0 }, Slice(header, 0, 2));      // read record
                Assert.Equal(new byte[] { 0x2F, 0xB0 }, Slice(header, 12, 2));
            }
        }

        [Fact]
        public void FeedbackIsOkOnlyForThePositiveResponseOfTheRequestedDriveObject()
        {
            Dpv1ReadReqPkgPNETData data = Conveyor();
            uint runtime = 0;
            data.OnRunTimeUpdate += (sender, e) => runtime = e.RunTimeAct;

            byte[] positiveRead = Response(0, 0x01, 6, 1, 7, 1, 0, 0, 0x32, 0x49);
            // The return value is the format byte at index 4. Here it is 7 (UINT32).
            Assert.Equal(7, data.ValidateReadFeedback(positiveRead));
            Assert.True(data.LastReqFeedbackOk);
            data.UpdateFanRuntime(positiveRead);
            // The value bytes 0x00 0x00 0x32 0x49, read big-endian from indexes 6 to 9, make
            // 0x3249 = 12873.
            Assert.Equal(12873u, runtime);

            // Response id 0x81 fails the id check, and the format byte 0x44 = 68 marks an error.
            Assert.Equal(68, data.ValidateReadFeedback(Response(0, 0x81, 6, 1, 0x44, 1, 0, 0x19)));
            Assert.False(data.LastReqFeedbackOk);

            data.ValidateWriteFeedback(Response(0, 0x02, 6, 1));
            Assert.True(data.LastReqFeedbackOk);
            // The response id is right, but drive object 5 differs from the 6 that was set, so the
            // feedback is not ok.
            data.ValidateWriteFeedback(Response(0, 0x02, 5, 1));
            Assert.False(data.LastReqFeedbackOk);
            Assert.Equal(68, data.ValidateWriteFeedback(Response(0, 0x82, 6, 1, 0x44, 1, 0, 0)));
            Assert.False(data.LastReqFeedbackOk);
        }

        private static byte[] Slice(byte[] bytes, int start, int length)
        {
            byte[] slice = new byte[length];
            Array.Copy(bytes, start, slice, 0, length);
            return slice;
        }
    }
}
