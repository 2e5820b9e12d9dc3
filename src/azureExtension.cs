/*
 * Adds an extension that loads every row of a mobile-service table query into one list. It first
 * asks the server for the total count, then pages with Skip and Take until that many rows have
 * arrived or a page comes back empty. It returns null when the count is zero.
 */
using System;
using System.Threading.Tasks;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Collections.Generic;
using Microsoft.WindowsAzure.MobileServices;
namespace ExtensionMethods
{
    public static class azureExtension
    {
        public static async Task<List<T>> LoadAllAsync<T>(this IMobileServiceTableQuery<T> table, int bufferSize = 1000)
        {
            
                var query = table.IncludeTotalCount();

                var results = await query.ToEnumerableAsync();
                var qr = (ITotalCountProvider)results;
                if (results != null && qr.TotalCount > 0)
                {
                    List<T> updates = new List<T>();


                    // With 2500 rows and bufferSize 1000, pages start at 0, 1000 and 2000 and hold
                    // 1000, 1000 and 500 rows.
                    while (updates.Count < qr.TotalCount)
                    {
                        var batch = await (query.Skip(updates.Count).Take(bufferSize).ToListAsync());
                        if (batch.Count == 0)
                            break;
                        updates.AddRange(batch);
                    }
                    return updates;
                }
                else
                {
                    return null;
                }
            }
        }
    }
