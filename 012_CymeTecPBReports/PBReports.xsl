<?xml version="1.0" encoding="utf-8"?>
<!-- Application report: one table row per pbreports/EventData, one column per element name found
     in any row (the grid's column headers, plus Justification where looked up). -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" indent="yes" encoding="utf-8"/>
  <xsl:key name="col" match="EventData/*" use="local-name()"/>
  <xsl:variable name="cols" select="/pbreports/EventData/*[generate-id() = generate-id(key('col', local-name())[1])]"/>

  <xsl:template match="/pbreports">
    <html>
      <head>
        <title><xsl:value-of select="@ReportFileName"/> - <xsl:value-of select="@ReportName"/></title>
        <style>
          body { font-family: sans-serif; font-size: 10pt; }
          table { border-collapse: collapse; }
          th, td { border: 1px solid #999; padding: 2px 4px; vertical-align: top; text-align: left; }
          th { background: #ddd; }
          td.Message { white-space: pre-wrap; }
        </style>
      </head>
      <body>
        <img src="{@ReportImageDir}/logo.png" alt=""/>
        <h1><xsl:value-of select="@ReportFileName"/></h1>
        <h2><xsl:value-of select="@ReportName"/></h2>
        <p>Events: <xsl:value-of select="count(EventData)"/></p>
        <table>
          <tr>
            <xsl:for-each select="$cols">
              <th><xsl:value-of select="local-name()"/></th>
            </xsl:for-each>
          </tr>
          <xsl:for-each select="EventData">
            <xsl:variable name="row" select="."/>
            <tr>
              <xsl:for-each select="$cols">
                <xsl:variable name="name" select="local-name()"/>
                <td class="{$name}"><xsl:value-of select="$row/*[local-name() = $name]"/></td>
              </xsl:for-each>
            </tr>
          </xsl:for-each>
        </table>
      </body>
    </html>
  </xsl:template>
</xsl:stylesheet>
