/*
 * Tells whether incoming ad data is newer than the last recorded pair, kept in one storage file as
 * "generation|ticks". IsUpdated saves the new pair only when it returns true, so repeating the
 * same values then yields false.
 */
using System;
using System.Threading.Tasks;

namespace ElviRix.Advertising
{
    class GenerationCache
    {
        const string GenerationStorageFile = "ElviRix/Generation.txt";

        public async static Task<bool> IsUpdated(int generation, DateTime updateTime)
        {
            string storageContent = await StorageUtility.LoadFile(GenerationStorageFile);
            if (storageContent == null)
            {
                // With no stored record, the first call counts as updated and creates it.
                await Save(generation, updateTime);

                return true;
            }

            try
            {
                string[] args = storageContent.Split('|');
                int oldGeneration = int.Parse(args[0]);
                DateTime fetchTime = new DateTime(long.Parse(args[1]));

                // Either value alone suffices; stored generation 3 at time T against incoming 3 at
                // a later time gives true.
                if (generation > oldGeneration || updateTime > fetchTime)
                {
                    await Save(generation, updateTime);

                    return true;
                }

                return false;
            }
            catch
            {
                return false;
            }
        }

        static async Task Save(int generation, DateTime updateTime)
        {
            var content = String.Format("{0}|{1}", generation.ToString(), updateTime.Ticks.ToString());
            await StorageUtility.SaveFile(content, GenerationStorageFile);
        }
    }
}
