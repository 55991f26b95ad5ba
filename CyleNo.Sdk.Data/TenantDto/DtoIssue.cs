/*
 * Models a full issue for JSON and reduces it to a DtoShortIssue for a given project name.
 * ToShortIssue copies the shared issue fields and turns the author and responsible into short
 * users. It then fills the short issue's Contacts from the responsible, the Responsibles list and
 * the Viewers list, in that order. Each step adds a user only if the user has a non-blank email,
 * is not already in Contacts by Id and is not the author.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CyleNo.Sdk.Data.Authentication;
using CyleNo.Sdk.Data.UserAdministration;
using Newtonsoft.Json;

namespace CyleNo.Sdk.Data.TenantDto
{
    public sealed class DtoIssue : DtoBaseIssue
    {
        /// <summary>
        /// Lists start empty so a new issue holds no nulls, but setters or deserialization can
        /// still replace them with null, which ToShortIssue checks for Responsibles and Viewers.
        /// </summary>
        public DtoIssue()
        {
            Responsibles = new List<DtoMediumUser>();
            Viewers = new List<DtoMediumUser>();
            Contacts = new List<DtoShortUser>();
        }

        [JsonProperty("name")]
        public string Name { get; set; }
        
        [JsonProperty("author")]
        public DtoMediumUser Author { get; set; }
        
        /// <summary>
        /// For this reference type the default is null, so modifiedAuthor is left out of the JSON
        /// when unset.
        /// </summary>
        [JsonProperty("modifiedAuthor", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public DtoMediumUser ModifiedAuthor { get; set; }
        
        [JsonProperty("responsible")]
        [DefaultValue(null)]
        public DtoMediumUser Responsible { get; set; }
        
        [JsonProperty("scene", NullValueHandling = NullValueHandling.Ignore)]
        public string Scene { get; set; }

        [JsonProperty("scenesId", NullValueHandling = NullValueHandling.Ignore)]
        public List<Guid> ScenesId { get; set; }
        
        [JsonProperty("attachmentsCount")]
        public int AttachmentsCount { get; set; }
        
        [JsonProperty("pinsCount")]
        public int PinsCount { get; set; }
        
        [JsonProperty("commentsCount")]
        public int CommentsCount { get; set; }
        
        [JsonProperty("hyperlinksCount")]
        public int HyperlinksCount { get; set; }

        [JsonProperty("rights", NullValueHandling = NullValueHandling.Ignore)]
        public DtoIssueRights Rights { get; set; }

        public DtoShortIssue ToShortIssue(string projectName)
        {
            // Contacts here is the empty list from the DtoShortIssue constructor; this issue's own
            // Contacts are not copied, so the result lists only users added below.
            var shortIssue = new DtoShortIssue
            {
                Id = Id,
                ShortId = ShortId,
                CcUsers = CcUsers,
                Classification = Classification,
                CreatedAt = CreatedAt,
                Description = Description,
                DueDate = DueDate,
                IssueName = Name,
                Priority = Priority,
                ProjectId = ProjectId,
                Solution = Solution,
                Type = Type,
                Status = Status,
                ProjectName = projectName,
                Published = Published,
                IssueIdFromBcfId = IssueIdFromBcfId
            };


            // The author is converted first because every contact check below compares against
            // shortIssue.Author.
            if (Author != null)
            {
                shortIssue.Author = Author.ToShortUser();
            } 
            
            if (Responsible != null)
            {
                shortIssue.Responsible = Responsible.ToShortUser();
                // The responsible person is added to the short issue's contacts only if they have
                // an email, are not already in its Contacts, and are not the author. With
                // no author, nobody is added here.
                if (!string.IsNullOrWhiteSpace(shortIssue.Responsible.Email) && !shortIssue.Contacts.Exists(i => i.Id.Equals(shortIssue.Responsible.Id)))
                {
                    // Für den Responsible muss sich eine Notification registriert haben, sonst erhält dieser zwar keine E-Mail, wird aber in der Liste angezeigt (E-Mail Adresse wird versendet).
                    // Da deshalb sollte der Responsible nicht in der Kontaktliste erscheinen, wenn er nicht benachrichtigt werden kann.
                    if (shortIssue.Author != null && shortIssue.Responsible.Id != shortIssue.Author.Id)
                    {
                        shortIssue.Contacts.Add(shortIssue.Responsible);
                    }
                }
            }

            if (Responsibles != null && Responsibles.Any())
            {
                shortIssue.Responsibles = new List<DtoMediumUser>();

                // Runs after the single responsible, so a user who is both Responsible and in
                // Responsibles is already in Contacts and is skipped by the Id check.
                foreach (var shortResponsibleUser in Responsibles.Select(responsible => responsible.ToShortUser()))
                {
                    if (!string.IsNullOrWhiteSpace(shortResponsibleUser.Email) && !shortIssue.Contacts.Exists(i => i.Id.Equals(shortResponsibleUser.Id)) && shortIssue.Author != null && shortResponsibleUser.Id != shortIssue.Author.Id)
                    {
                        shortIssue.Contacts.Add(shortResponsibleUser);
                    }
                }
            }

            // With no viewers the result is returned here; the braces that follow are a plain
            // block, not an if body, reached only when viewers exist.
            if (Viewers == null || !Viewers.Any()) return shortIssue;
            {
                shortIssue.Viewers = new List<DtoMediumUser>();

                foreach (var shortViewerUser in Viewers.Select(viewer => viewer.ToShortUser()))
                {
                    // Same filter as for Responsibles, so a viewer who is also a responsible
                    // appears in Contacts once; e.g. author A, responsible B and viewers B and C
                    // give contacts B then C.
                    if (!string.IsNullOrWhiteSpace(shortViewerUser.Email) && !shortIssue.Contacts.Exists(i => i.Id.Equals(shortViewerUser.Id)) && shortIssue.Author != null && shortViewerUser.Id != shortIssue.Author.Id)
                    {
                        shortIssue.Contacts.Add(shortViewerUser);
                    }
                }

                return shortIssue;
            }
        }
    }
}
