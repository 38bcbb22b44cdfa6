/*
 * Adds a SQLite schema for sale campaigns: a Campaigns table, two child rule tables that narrow a
 * campaign to items or item groups and to customers or person groups, and a PriceMatchGrants table
 * tying a purchase request and an item to an optional campaign. Up creates all four tables first,
 * then their indexes, then the foreign keys, so each new table exists before any key points at it.
 * The item, item group, person group, purchase request and sales invoice tables it references must
 * already exist when Up runs. Down removes only the four new tables.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using System;
using Soldalin.Domain.Enums;

#nullable disable

namespace Soldalin.App.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20261114122217_SaleCampaigns")]
    public partial class SaleCampaigns : Migration
    {
        /// <summary>
        /// Each Id is flagged for SQLite AUTOINCREMENT, so ids of deleted rows are not handed out
        /// again. CreatedAt and UpdatedAt fall back to SQLite's datetime('now'), a UTC text
        /// timestamp, only when an insert omits them; nothing here refreshes UpdatedAt on later
        /// updates. RedemptionCount starts at 0 and MaxRedemptions may be null, and no constraint
        /// here ties the two together.
        /// </summary>
        protected override void Up(MigrationBuilder b)
        {
            // کمپین تخفیف — dynamic pricing (روز ذخیره + مشتری INV-06)
            b.CreateTable("Campaigns", t => new { Id = t.Column<int>().Annotation("Sqlite:Autoincrement", true), Name = t.Column<string>(nullable: false), Type = t.Column<int>(nullable: false, defaultValue: (int)SalesCampaignType.GlobalAmount), Value = t.Column<int>(nullable: false, defaultValue: 0L), MinAmount = t.Column<int>(nullable: false, defaultValue: 0L), StartsAt = t.Column<DateTime>(nullable: true), EndsAt = t.Column<DateTime>(nullable: true), Priority = t.Column<int>(nullable: false, defaultValue: 0), MaxRedemptions = t.Column<int>(nullable: true), RedemptionCount = t.Column<int>(nullable: false, defaultValue: 0), FundSource = t.Column<int>(nullable: false, defaultValue: (int)SalesFundSource.OurShareOnly), AgreementRatio = t.Column<int>(nullable: true), IsEnabled = t.Column<bool>(nullable: false, defaultValue: true), CreatedAt = t.Column<DateTime>(nullable: false, defaultValueSql: "datetime('now')"), UpdatedAt = t.Column<DateTime>(nullable: false, defaultValueSql: "datetime('now')") }, constraints: x => x.PrimaryKey("PK_Campaigns", x => x.Id));

            // شمول کمپین (محصول / دسته / بدون هدف)
            b.CreateTable("CampaignProductRules", t => new { Id = t.Column<int>().Annotation("Sqlite:Autoincrement", true), CampaignId = t.Column<int>(nullable: false), ItemGroupId = t.Column<int>(nullable: true), ItemId = t.Column<int>(nullable: true), DiscountPercent = t.Column<int>(nullable: true), DiscountAmountPerUnit = t.Column<int>(nullable: true), UnlockCampaignId = t.Column<int>(nullable: true), UnlockBetretId = t.Column<int>(nullable: true) }, constraints: x => x.PrimaryKey("PK_CampaignProductRules", x => x.Id));

            // شمول مشتری (کدملی / گروه) — خالی = همه؛ پر = محدود
            b.CreateTable("CampaignCustomerRules", t => new { Id = t.Column<int>().Annotation("Sqlite:Autoincrement", true), CampaignId = t.Column<int>(nullable: false), NationalCode = t.Column<string>(nullable: true), PersonGroupId = t.Column<int>(nullable: true) }, constraints: x => x.PrimaryKey("PK_CampaignCustomerRules", x => x.Id));

            // grant پس از قفل به‌ازای campaign unlock روی جفت مالک (campaign=NULL)
            b.CreateTable("PriceMatchGrants", t => new { Id = t.Column<int>().Annotation("Sqlite:Autoincrement", true), RequestId = t.Column<int>(nullable: false), ItemId = t.Column<int>(nullable: false), CampaignId = t.Column<int>(nullable: true), LocksAt = t.Column<DateTime>(nullable: false), WindowHours = t.Column<int>(nullable: false, defaultValue: 24), State = t.Column<int>(nullable: false, defaultValue: (int)GrantState.Armed), UsedInvoiceId = t.Column<int>(nullable: true), CreatedAt = t.Column<DateTime>(nullable: false) }, constraints: x => x.PrimaryKey("PK_PriceMatchGrants", x => x.Id));

            // Lets queries that filter campaigns by their enabled flag avoid scanning the whole
            // table.
            b.CreateIndex("IX_Campaigns_IsEnabled", "Campaigns", "IsEnabled");
            // Speeds up loading the product rules of one campaign, the lookup the cascade delete
            // below also performs.
            b.CreateIndex("IX_CampaignProductRules_CampaignId", "CampaignProductRules", "CampaignId");
            b.CreateIndex("IX_CampaignCustomerRules_CampaignId", "CampaignCustomerRules", "CampaignId");
            // ItemId leads the key, so this index serves lookups by item alone as well as by item
            // and state together, for example ItemId 7 with State Armed.
            b.CreateIndex("IX_PriceMatchGrants_ItemId_State", "PriceMatchGrants", new[] { "ItemId", "State" });
            // Supports finding every grant raised for one purchase request.
            b.CreateIndex("IX_PriceMatchGrants_RequestId", "PriceMatchGrants", "RequestId");

            // Deleting a campaign also deletes its product rules, so no rule is left pointing at a
            // missing campaign.
            b.AddForeignKey("FK_CampaignProductRules_Campaigns_CampaignId", "CampaignProductRules", "CampaignId", "Campaigns", principalColumn: "Id", onDelete: ReferentialAction.Cascade);
            // With NoAction, the database neither deletes nor nulls rules when the referenced item
            // group goes; deleting that group conflicts with the rules instead.
            b.AddForeignKey("FK_CampaignProductRules_InvItemGroups_ItemGroupId", "CampaignProductRules", "ItemGroupId", "InvItemGroups", principalColumn: "Id", onDelete: ReferentialAction.NoAction);
            b.AddForeignKey("FK_CampaignProductRules_InvItems_ItemId", "CampaignProductRules", "ItemId", "InvItems", principalColumn: "Id", onDelete: ReferentialAction.NoAction);
            // This second link to Campaigns does not cascade, so deleting a campaign that other
            // rules name here conflicts with those rules rather than removing them.
            b.AddForeignKey("FK_CampaignProductRules_Campaigns_UnlockCampaignId", "CampaignProductRules", "UnlockCampaignId", "Campaigns", principalColumn: "Id", onDelete: ReferentialAction.NoAction);
            b.AddForeignKey("FK_CampaignProductRules_PurchaseRequests_UnlockBetretId", "CampaignProductRules", "UnlockBetretId", "PurchaseRequests", principalColumn: "Id", onDelete: ReferentialAction.NoAction);

            // Like the product rules, customer rules are deleted together with their campaign.
            b.AddForeignKey("FK_CampaignCustomerRules_Campaigns_CampaignId", "CampaignCustomerRules", "CampaignId", "Campaigns", principalColumn: "Id", onDelete: ReferentialAction.Cascade);
            b.AddForeignKey("FK_CampaignCustomerRules_PersonGroups_PersonGroupId", "CampaignCustomerRules", "PersonGroupId", "PersonGroups", principalColumn: "Id", onDelete: ReferentialAction.NoAction);

            // None of the grant's keys cascade, so requests, items, campaigns or invoices still
            // named by a grant cannot simply be deleted.
            b.AddForeignKey("FK_PriceMatchGrants_PurchaseRequests_RequestId", "PriceMatchGrants", "RequestId", "PurchaseRequests", principalColumn: "Id", onDelete: ReferentialAction.NoAction);
            b.AddForeignKey("FK_PriceMatchGrants_InvItems_ItemId", "PriceMatchGrants", "ItemId", "InvItems", principalColumn: "Id", onDelete: ReferentialAction.NoAction);
            b.AddForeignKey("FK_PriceMatchGrants_Campaigns_CampaignId", "PriceMatchGrants", "CampaignId", "Campaigns", principalColumn: "Id", onDelete: ReferentialAction.NoAction);
            // UsedInvoiceId is nullable, so a grant can exist before any invoice is linked to it.
            b.AddForeignKey("FK_PriceMatchGrants_SalesInvoices_UsedInvoiceId", "PriceMatchGrants", "UsedInvoiceId", "SalesInvoices", principalColumn: "Id", onDelete: ReferentialAction.NoAction);
        }

        protected override void Down(MigrationBuilder b)
        {
            // The three child tables are dropped before Campaigns, which all of them reference, so
            // no drop leaves a key pointing at a table already gone.
            b.DropTable("PriceMatchGrants");
            b.DropTable("CampaignCustomerRules");
            b.DropTable("CampaignProductRules");
            b.DropTable("Campaigns");
        }
}
}
