/*
 * Identity role type keyed by Guid, stored in the MongoDB collection named Roles.
 */
using AspNetCore.Identity.MongoDbCore.Models;
using System;
using MongoDbGenericRepository.Attributes;

namespace Proyecto.Models
{
    [CollectionName("Roles")]
    public class ApplicationRole : MongoIdentityRole<Guid>
    {
    }
}
