/*
 * Reads an MDF file through MDFlib and resamples its signals onto one shared time grid, returned
 * either as a DataTable or as a dictionary of arrays. GetDataTable and GetDataColumns make the
 * same two passes over the data groups: the first finds the latest time across all time channels,
 * and the second takes each wanted signal and, for every grid time, copies the value of the last
 * sample at or before that time, found with binary_search on the signal's own time channel.
 * FindChannel decides which signals are wanted by exact match against the comma-separated request.
 * The file is closed in a finally block, so it is released even when reading throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Globalization;

namespace MDF_Viewer
{
    class MDFQuery
    {
        /// <summary>
        /// Returns a table with a Time column, one column per requested signal found in the file,
        /// and one row per grid time. With namesOnly it returns the columns of every signal that
        /// has time points, with no Time column and no rows. Columns follow the file's order, not
        /// the order in channels.
        /// </summary>
        public static DataTable GetDataTable(string filename, bool namesOnly, string channels, double sampleRate, double startTime, double endTime)
        {
            string[] Chans = null;
            double[] Timestamp = null;

            double[] channelValues;

            double[] timestamps = null;
            double max_time = 0;
            int timestamp_count = 0;

            Dictionary<string, double[]> columns = new Dictionary<string, double[]>();
            DataTable table = new DataTable();

            List<string> namesDone = new List<string>();

            if (!namesOnly)
            {
                // Split on commas only, without trimming, so "a, b" asks for " b" and will not
                // match a channel named b.
                Chans = channels.Split(',');
                table.Columns.Add(new DataColumn("Time"));
            }

            MDFlib.MDFFile mdf = new MDFlib.MDFFile();
            mdf.Open(filename);


            // find the max_time
            foreach (MDFlib.MDFDataGroup dataGroup in mdf.DataGroups)
            {
                foreach (MDFlib.MDFChannelGroup channelGroup in dataGroup.ChannelGroups)
                {
                    foreach (MDFlib.MDFChannel channel in channelGroup.Channels)
                    {
                        // ChannelType 1 marks a time channel. Its last sample is taken as its
                        // largest, so the values must be ascending. max_time starts at 0, so a
                        // file whose times are all negative gives no rows. A time channel without
                        // points has no last sample.
                        if (channel.ChannelType == 1 && channel.NumPoints > 0)
                        {   // it's a Timestamp Channel
                            double chanMaxtime = channel.DataValues.ValueAt(channel.NumPoints - 1);
                            if (chanMaxtime > max_time) max_time = chanMaxtime;
                        }
                    }
                }
            }

            try
            {
                // The grid holds floor(max_time / sampleRate) points starting at 0, with
                // sampleRate used as the step between points. For example, max_time 10.0 and
                // sampleRate 0.5 give 20 points, 0 to 9.5, and the end time itself is left out.
                // With no time channel max_time stays 0, so the table gets headers and no rows.
                timestamp_count = (int)(max_time / sampleRate);

                timestamps = new double[timestamp_count];

                {
                    for (int i = 0; i < timestamp_count; ++i)
                        timestamps[i] = i * sampleRate;

                    columns.Add("Time", timestamps);

                    foreach (MDFlib.MDFDataGroup dataGroup in mdf.DataGroups)
                    {
                        foreach (MDFlib.MDFChannelGroup channelGroup in dataGroup.ChannelGroups)
                        {
                            foreach (MDFlib.MDFChannel channel in channelGroup.Channels)
                            {
                                if (channel.ChannelType != 1)
                                {

                                    // Only the first channel with a given name is taken; later
                                    // channels with the same name in other groups are skipped,
                                    // whether requested or not.
                                    if (!namesDone.Contains(channel.Name))
                                    {
                                        namesDone.Add(channel.Name);
                                        if (FindChannel(channel.Name, Chans) || namesOnly)
                                        {
                                            if (channel.TimeChannel.NumPoints > 0)
                                            {
                                                table.Columns.Add(new DataColumn(channel.Name));
                                            }
                                            // A channel without time points gets no column and
                                            // no values.
                                            if (!namesOnly && channel.TimeChannel.NumPoints > 0)
                                            {
                                                Timestamp = channel.TimeChannel.DataValues.DoubleArray();

                                                double[] tmp_Channel = new double[timestamp_count];
                                                double[] chanData = channel.DataValues.DoubleArray();

                                                for (int i = 0; i < timestamp_count; ++i)
                                                {
                                                    // One before the first sample later than the grid
                                                    // time: the last sample at or before it. The clamps
                                                    // hold grid times before the first sample to the
                                                    // first one.
                                                    int index = MDFQuery.binary_search(timestamps[i], Timestamp, Timestamp.Length) - 1;
                                                    if (index < 0)
                                                        index = 0;
                                                    if (index >= Timestamp.Length)
                                                        index = Timestamp.Length - 1;

                                                    // For example, with Timestamp {0, 1, 2} a grid time
                                                    // of 1.5 gives binary_search 2 and index 1, so the
                                                    // value recorded at 1 is held until the next sample;
                                                    // a grid time of exactly 1 also gives index 1.
                                                    tmp_Channel[i] = chanData[index];
                                                }
                                                columns.Add(channel.Name, tmp_Channel);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    mdf.Close();


                    if (!namesOnly)
                    {
                        // Rows.Add() with no values appends an empty row, so row i lines up with
                        // grid time i before any signal values are written.
                        for (int i = 0; i < timestamp_count; i++)
                        {
                            table.Rows.Add();
                            table.Rows[i]["Time"] = timestamps[i];
                        }

                        // The columns were created without a type, so they have DataColumn's
                        // default string type; values are written by ordinal, with row j for grid
                        // time j.
                        foreach (string requestedChannel in Chans)
                        {
                            // A name not in the file, or without time points, has no column.
                            if (!table.Columns.Contains(requestedChannel))
                                continue;
                            int colIndex = table.Columns[requestedChannel].Ordinal; // find its index

                            channelValues = columns[requestedChannel];
                            for (int j = 0; j < channelValues.Length; j++)
                            {
                                table.Rows[j][colIndex] = channelValues[j];
                            }
                        }
                    }
                    return table;
                }
            }
            finally
            {
                mdf.Close();
            }
        }

        /// <summary>
        /// Returns a dictionary keyed by signal name that holds a Time array of grid times. Each
        /// requested name maps to an array of timestamp_count values, or to null when no channel of
        /// that name with time points is found. With namesOnly only Time is returned.
        /// </summary>
        public static Dictionary<string, double[]> GetDataColumns(string filename, bool namesOnly, string channels, double sampleRate, double startTime, double endTime)
        {
            string[] Chans = null;
            double[] Timestamp = null;

            double max_time = 0;

            Dictionary<string, double[]> columns = new Dictionary<string, double[]>();

            if (!namesOnly)
            {
                Chans = channels.Split(',');
            }

            MDFlib.MDFFile mdf = new MDFlib.MDFFile();
            mdf.Open(filename);

            try
            {
                // find the max_time
                foreach (MDFlib.MDFDataGroup dataGroup in mdf.DataGroups)
                {
                    foreach (MDFlib.MDFChannelGroup channelGroup in dataGroup.ChannelGroups)
                    {
                        foreach (MDFlib.MDFChannel channel in channelGroup.Channels)
                        {
                            if (channel.ChannelType == 1 && channel.NumPoints > 0)
                            {   // it's a Timestamp Channel
                                double chanMaxtime = channel.DataValues.ValueAt(channel.NumPoints - 1);
                                if (chanMaxtime > max_time) max_time = chanMaxtime;
                            }
                        }
                    }
                }

                int timestamp_count = (int)(max_time / sampleRate);
                double[] timestamps = new double[timestamp_count];

                for (int i = 0; i < timestamp_count; ++i)
                    timestamps[i] = i * sampleRate;

                columns.Add("Time", timestamps);

                if (!namesOnly)
                {
                    foreach (string item in Chans)
                    {
                        // Pre-adding each non-empty requested name with null lets callers see
                        // names that were asked for but not found. Dictionary.Add throws if a name
                        // is listed twice or is Time itself.
                        if (!string.IsNullOrEmpty(item)) columns.Add(item, null);
                    }
                }

                foreach (MDFlib.MDFDataGroup dataGroup in mdf.DataGroups)
                {
                    foreach (MDFlib.MDFChannelGroup channelGroup in dataGroup.ChannelGroups)
                    {
                        foreach (MDFlib.MDFChannel channel in channelGroup.Channels)
                        {
                            if (channel.ChannelType != 1)
                            {
                                if (FindChannel(channel.Name, Chans) || namesOnly)
                                {
                                    // A channel without time points keeps its null entry.
                                    if (!namesOnly && channel.TimeChannel.NumPoints > 0)
                                    {
                                        Timestamp = channel.TimeChannel.DataValues.DoubleArray();

                                        double[] tmp_Channel = new double[timestamp_count];
                                        double[] chanData = channel.DataValues.DoubleArray();

                                        for (int i = 0; i < timestamp_count; i++)
                                        {
                                            int index = MDFQuery.binary_search(timestamps[i], Timestamp, Timestamp.Length) - 1;
                                            if (index < 0)
                                                index = 0;
                                            if (index >= Timestamp.Length)
                                                index = Timestamp.Length - 1;

                                            tmp_Channel[i] = chanData[index];
                                        }
                                        // There is no first-name check here, unlike GetDataTable,
                                        // so when several channels share a requested name the last
                                        // one read overwrites the earlier ones.
                                        columns[channel.Name] = tmp_Channel;
                                    }
                                }
                            }
                        }
                    }
                }

                return columns;
            }
            finally
            {
                mdf.Close();
            }
        }
        /// <summary>
        /// Returns the index of the first element greater than key (an upper bound), or len when
        /// key is above every element. arr must be sorted ascending and len must be at least 1,
        /// since arr[len - 1] is read first. Example: for arr {0, 1, 2}, key 1 gives 2 because
        /// equal elements are passed over, key -0.5 gives 0 and key 5 gives 3.
        /// </summary>
        public static int binary_search(double key, double[] arr, int len)
        {
            int low = 0;
            int high = len;

            if (key > arr[len - 1])
            {
                return len;
            }

            while (low < high)
            {
                int mid = low + ((high - low) >> 1);
                // Moving low past elements equal to key is what makes this an upper bound rather
                // than a lower bound.
                if (key >= arr[mid])
                {
                    low = mid + 1;
                }
                else
                {
                    high = mid;
                }
            }
            return low;
        }

        /// <summary>
        /// Returns true only when Channels holds an exact, case-sensitive match for Channel. A null
        /// or empty array gives false, which is why namesOnly callers, whose Chans stays null,
        /// depend on the namesOnly flag instead.
        /// </summary>
        public static bool FindChannel(string Channel, string[] Channels)
        {
            if (Channels == null)
            {
                return false;
            }

            if (Channels.Length == 0)
            {
                return false;
            }

            for (int i = 0; i < Channels.Length; i++)
            {
                if (Channels[i] == Channel)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Tests whether val parses as a double under the given styles and the current culture's
        /// separators, and discards the parsed value. The same text can pass on one machine and
        /// fail on another; for example, "1,5" with NumberStyles.Float parses where the comma is
        /// the decimal separator and fails where it is not.
        /// </summary>
        public static bool isNumeric(String val, NumberStyles NumberStyle)
        {
            Double result;
            return Double.TryParse(val, NumberStyle, CultureInfo.CurrentCulture, out result);
        }
    }
}
